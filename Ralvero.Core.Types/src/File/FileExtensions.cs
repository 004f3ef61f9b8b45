/*
 * Wraps one of seven enum values in a reference object, created through the static factories or
 * through the public parameterless constructor plus the Extension setter. ToString turns the value
 * into lowercase extension text with no dot. The equality operators, Equals and GetHashCode all
 * compare only the wrapped value, so separate instances holding the same value count as equal and
 * hash alike.
 */
namespace Ralvero.Core.Types.File
{
    public class FileExtensions
    {
        /// <summary>
        /// Left at the enum default, Seq (value 0), when the parameterless constructor is used.
        /// </summary>
        private Extensions _extension;

        public static FileExtensions Seq()
        {
            return new FileExtensions(Extensions.Seq);
        }

        public static FileExtensions Temp()
        {
            return new FileExtensions(Extensions.Temp);
        }

        public static FileExtensions Jpeg()
        {
            return new FileExtensions(Extensions.Jpeg);
        }

        public static FileExtensions Jpg()
        {
            return new FileExtensions(Extensions.Jpg);
        }

        public static FileExtensions Mp4()
        {
            return new FileExtensions(Extensions.Mp4);
        }

        public static FileExtensions Mkv()
        {
            return new FileExtensions(Extensions.Mkv);
        }

        public static FileExtensions Avi()
        {
            return new FileExtensions(Extensions.Avi);
        }

        public Extensions Extension
        {
            get { return _extension; }
            set { _extension = value; }
        }

        public enum Extensions
        {
            Seq,
            Temp,
            Avi,
            Mp4,
            Mkv, 
            Jpg,
            Jpeg,

        }

        public FileExtensions()
        {
        }

        /// <summary>
        /// Protected, so outside code goes through the factories or the setter.
        /// </summary>
        protected FileExtensions(Extensions extension)
        {
            _extension = extension;
        }

        public override string ToString()
        {
            switch (_extension)
            {
                case Extensions.Seq:
                    return "seq";
                case Extensions.Temp:
                    return "tmp";
                case Extensions.Avi:
                    return "avi";
                case Extensions.Mp4:
                    return "mp4";
                case Extensions.Mkv:
                    return "mkv";
                case Extensions.Jpg:
                    return "jpg";
                case Extensions.Jpeg:
                    return "jpeg";
            }
            // Reached only for values outside the named members, such as (Extensions)99, which
            // therefore print as "seq".
            return "seq";
        }

        public static bool operator == (FileExtensions a, FileExtensions b)
        {
            // The casts to object make these null checks compare references instead of calling
            // this operator again.
            if ((object)a != null && (object)b == null)
                return false;
            if ((object)a == null && (object)b != null)
                return false;
            if ((object)a == null && (object)b == null)
                return true;
            // Jpg and Jpeg are separate values, so Jpg() == Jpeg() is false.
            return (a._extension == b._extension);
        }

        public static bool operator !=(FileExtensions a, FileExtensions b)
        {
            if ((object)a != null && (object)b == null)
                return true;
            if ((object)a == null && (object)b != null)
                return true;
            if ((object)a == null && (object)b == null)
                return false;
            return !(a._extension == b._extension);
        }

        public override bool Equals(object obj)
        {
            try
            {
                // A null obj or a non-FileExtensions object throws inside the try, and the catch
                // turns that into false.
                if (obj.GetType() == System.Type.GetType("System.DBNull"))
                    return false;
                return _extension == ((FileExtensions) obj)._extension;
            }
            catch
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Uses only _extension, matching Equals.
            return _extension.GetHashCode();
        }
    }
}

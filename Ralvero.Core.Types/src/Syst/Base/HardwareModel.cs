/*
 * Wraps the EHardwareModel enum in a class that can be built from a value or from its exact name,
 * compared by value and printed by name. GetCollection and the named factories produce instances
 * for the listed models. COUNT marks the end of the range and also stands for a name that did not
 * parse.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Syst.Base
{
    public class HardwareModel
    {
        /// <summary>
        /// Iterates from MEDIA up to but not including COUNT, giving seven instances in declaration
        /// order, UNKNOWN included.
        /// </summary>
        public static List<HardwareModel> GetCollection()
        {
            List<HardwareModel> all = new List<HardwareModel>();
            for (HardwareModel.EHardwareModel model = HardwareModel.EHardwareModel.MEDIA; model < HardwareModel.EHardwareModel.COUNT; model++)
            {
                HardwareModel cclass = new HardwareModel(model);
                all.Add(cclass);
            }
            return all;
        }

        /// <summary>
        /// Each factory passes the enum's name through the string constructor, which maps it back
        /// to the same value.
        /// </summary>
        public static HardwareModel MEDIA()
        {
            return new HardwareModel(HardwareModel.EHardwareModel.MEDIA.ToString());
        }
        public static HardwareModel XCAM()
        {
            return new HardwareModel(HardwareModel.EHardwareModel.XCAM.ToString());
        }
        public static HardwareModel XCAMEDGE()
        {
            return new HardwareModel(HardwareModel.EHardwareModel.XCAMEDGE.ToString());
        }
        public static HardwareModel SMARTCAM()
        {
            return new HardwareModel(HardwareModel.EHardwareModel.SMARTCAM.ToString());
        }
        public static HardwareModel VIDEOTRAK()
        {
            return new HardwareModel(HardwareModel.EHardwareModel.VIDEOTRAK.ToString());
        }
        public static HardwareModel XCOM()
        {
            return new HardwareModel(HardwareModel.EHardwareModel.XCOM.ToString());
        }
        public static HardwareModel UNKNOWN()
        {
            return new HardwareModel(HardwareModel.EHardwareModel.UNKNOWN.ToString());
        }

        /// <summary>
        /// The ++ loops in this class depend on the values running consecutively from MEDIA = 0 up
        /// to COUNT, which must stay last.
        /// </summary>
        public enum EHardwareModel
        {
            MEDIA = 0,
            XCAM,
            XCAMEDGE,
            SMARTCAM,
            VIDEOTRAK,
            XCOM,
            UNKNOWN,
            COUNT
        }

        /// <summary>
        /// A public field, so XmlSerializer writes it; the parameterless constructor leaves it at
        /// UNKNOWN.
        /// </summary>
        public EHardwareModel Model = EHardwareModel.UNKNOWN;

        public HardwareModel() { }

        public HardwareModel(HardwareModel.EHardwareModel model)
        {
            this.Model = model;
        }

        /// <summary>
        /// Matching uses the exact, case-sensitive name. An unmatched name gives COUNT, and so does
        /// a null string, whose CompareTo call throws and is caught. Such an instance therefore
        /// does not equal UNKNOWN().
        /// </summary>
        public HardwareModel(string modelStr)
        {
            try
            {
                for (HardwareModel.EHardwareModel id = HardwareModel.EHardwareModel.MEDIA; id < HardwareModel.EHardwareModel.COUNT; id++)
                {
                    if (modelStr.CompareTo(id.ToString()) == 0)
                    {
                        Model = id;
                        return;
                    }
                }
                Model = HardwareModel.EHardwareModel.COUNT;
            }
            catch
            {
                Model = HardwareModel.EHardwareModel.COUNT;
            }
        }

        // Defines comparison  
        public static bool operator ==(HardwareModel a, HardwareModel b)
        {
            // The casts to object keep these null checks from recursing into the operator; two
            // nulls are equal, and a single null is not.
            if (((object)a != null) && ((object)b == null))
            {
                return (false);
            }
            if (((object)a == null) && ((object)b != null))
            {
                return (false);
            }
            if (((object)a == null) && ((object)b == null))
            {
                return (true);
            }

            return a.Model == b.Model;
        }
        public static bool operator !=(HardwareModel a, HardwareModel b)
        {
            if (((object)a != null) && ((object)b == null))
            {
                return (true);
            }
            if (((object)a == null) && ((object)b != null))
            {
                return (true);
            }
            if (((object)a == null) && ((object)b == null))
            {
                return (false);
            }

            return (!(a.Model == b.Model));
        }

        /// <summary>
        /// obj must be null, DBNull or a HardwareModel, because this method has no catch and any
        /// other type makes the cast throw.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
            {
                return (false);
            }

            return (this.Model == ((HardwareModel)obj).Model);
        }

        public override int GetHashCode()
        {
            return Model.GetHashCode();
        }

        public override string ToString()
        {
            return Model.ToString();
        }
    }
}

/*
 * Holds an integer id with an optional name, and formats the pair as text.
 */
namespace Ralvero.Core.Types
{
    public class CT_MaskId
    {
        public override string ToString()
        {
            string retstr = id.ToString();
            // The separator and name are added only when name is not empty, so id 7 with name
            // "Left" gives "7 - Left".
            if (name != "")
                retstr += " - " + name;
            return retstr;
        }
        public int id = -1;
        public string name = "";
        #region construction
        public CT_MaskId()
        {
        }
        #endregion
    }
}

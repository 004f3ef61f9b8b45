/*
 * Supplies the tutorial form's title, its acknowledgement button caption and its hide-tutorial
 * checkbox label from FORMTUTORIAL_ keys, each looked up on demand in the ResourceManager passed
 * in.
 */
using System.Resources;

namespace Telvonex.UI.Common.Languages.Forms
{
    public class TF_Tutorial
    {
        private readonly ResourceManager _rm;

        public TF_Tutorial(ResourceManager rm)
        {
            _rm = rm;
        }

        public string Title()
        {
            return _rm.GetString("FORMTUTORIAL_Title");
        }
        public string Button_GotIt()
        {
            return _rm.GetString("FORMTUTORIAL_GotIt");            
        }
        public string CheckBox_HideTuto()
        {
            return _rm.GetString("FORMTUTORIAL_HideTuto");
        }
    }
}

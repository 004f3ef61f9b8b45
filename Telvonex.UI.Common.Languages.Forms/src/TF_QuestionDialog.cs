/*
 * Supplies the question dialog's two button captions, Cancel and Add, from FORMQUESTIONDIALOG_
 * keys, kept separate from Common.Button_Cancel.
 */
using System.Resources;

namespace Telvonex.UI.Common.Languages.Forms
{
    public class TF_QuestionDialog
    {
        private readonly ResourceManager _rm;

        public TF_QuestionDialog(ResourceManager rm)
        {
            _rm = rm;
        }

        public string Cancel()
        {
            return _rm.GetString("FORMQUESTIONDIALOG_Cancel");
        }

        public string Add()
        {
            return _rm.GetString("FORMQUESTIONDIALOG_Add");
        }
    }
}

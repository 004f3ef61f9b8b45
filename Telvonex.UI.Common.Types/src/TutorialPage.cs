using System.Drawing;

namespace Telvonex.UI.Common.Types
{
    /// <summary>
    /// Represents a tutorial page.
    /// </summary>
    public class TutorialPage
    {
        /// <summary>
        /// The PROP_Title property name.
        /// </summary>
        public const string PROP_Title = "Title";

        /// <summary>
        /// The PROP_Image property name.
        /// </summary>
        public const string PROP_Image = "Image";

        /// <summary>
        /// The PROP_Text property name.
        /// </summary>
        public const string PROP_Text = "Text";

        /// <summary>
        /// The PROP_Note property name.
        /// </summary>
        public const string PROP_Note = "Note";

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        /// <value>The image.</value>
        public Image Image { get; set; }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the note.
        /// </summary>
        /// <value>The note.</value>
        public string Note { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TutorialPage"/> class.
        /// </summary>
        public TutorialPage()
        {   
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TutorialPage"/> class.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="img">The img.</param>
        /// <param name="txt">The TXT.</param>
        /// <param name="note">The note.</param>
        public TutorialPage(string title, Image img, string txt, string note) {
            // The constructor only assigns the four values. Title, text and note may be null, and
            // the image is stored as given. The PROP_ constants hold these property names, so code
            // that binds by name stays in step with them.
            Title = title;
            Image = img;
            Text = txt;
            Note = note;
        }
    }

}

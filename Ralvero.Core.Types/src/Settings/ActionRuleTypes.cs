using System.Xml.Serialization;

using Ralvero.Core.Controls.Languages;

namespace Ralvero.Core.Types.Settings
{
}

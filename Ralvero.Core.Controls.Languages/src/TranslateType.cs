/*
 * Groups translators for several categories behind one object, and builds each of them on the same
 * ResourceManager so they all read one resource set. When the caller passes null, the constructor
 * falls back to the Type resources bundle before creating them.
 */
using System.Resources;

namespace Ralvero.Core.Controls.Languages
{
    public class TranslateType
    {
        private readonly ResourceManager _rm;

        public Type.CameraRef cameraRef;
        public Type.Equipment equipment;
        public Type.Incident incident;
        public Type.Measure measure;
        public Type.Vehicle vehicle;
        public Type.AdminCategory adminCategory;
        public Type.ActionServerRules actionServerRules;


        public TranslateType(ResourceManager rm)
        {
            _rm = rm;

            // The fallback runs first so that none of the translators below is built with a null
            // manager.
            if (_rm == null)
            {
                _rm = new ResourceManager(typeof(global::Ralvero.Core.Controls.Languages.Type.Resources.Resource));
            }

            cameraRef = new Type.CameraRef(_rm);
            equipment = new Type.Equipment(_rm);
            incident = new Type.Incident(_rm);
            measure = new Type.Measure(_rm);
            vehicle = new Type.Vehicle(_rm);
            adminCategory = new Type.AdminCategory(_rm);
            actionServerRules = new Type.ActionServerRules(_rm);
        }
    }
}

/*
 * Associates a role name with an AccessRights object, supplies the three built-in roles, and
 * copies itself through GetClone.
 */
using System.Collections.Generic;

namespace Ralvero.Core.Types.Server
{
    public class RoleAccessRights
    {
        #region DATA

        public string role = "";
        public AccessRights accessRights = new AccessRights();
        #endregion


        #region METHODS

        public RoleAccessRights(string role, AccessRights accessRights)
        {
            this.role = role;

            // A null rights argument is replaced by a new AccessRights, so accessRights is never
            // null right after construction.
            if (accessRights != null)
                this.accessRights = accessRights;
            else
                this.accessRights = new AccessRights();
        }

        public override string ToString()
        {
            return role;
        }

        /// <summary>
        /// Builds new objects on every call: Administrator, Operator and Reader, each wrapping the
        /// matching AccessRights preset.
        /// </summary>
        public static List<RoleAccessRights> GetDefaultRoleAccessRights()
        {
            return new List<RoleAccessRights>() {
                new RoleAccessRights("Administrator", new AccessRights( AccessRights.GetFullAccessRights())),
                new RoleAccessRights("Operator", new AccessRights( AccessRights.GetOperatorAccessRights())),
                new RoleAccessRights("Reader", new AccessRights( AccessRights.GetReaderAccessRights())),
            };
        }

        /// <summary>
        /// The copy uses accessRights.GetClone and the same role name, passed through the
        /// constructor.
        /// </summary>
        public RoleAccessRights GetClone()
        {
            return new RoleAccessRights(this.role, this.accessRights.GetClone());
        }


        #endregion
    }
}

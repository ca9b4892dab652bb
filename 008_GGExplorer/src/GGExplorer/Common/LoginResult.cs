/*
 * Carries a login's outcome code plus the matched user, company and group rows.
 */
using GGExplorer.DataLib;

namespace GGExplorer.Common {
    internal class LoginResult {
        public ELoginResult ProcessResult;
        public TUserRow User;
        public TCompanyRow Company;
        public TUserGroupRow UserGroup;
    }
}

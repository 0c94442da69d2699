// Stand-in for the licence server, which can't be reached here: it grants no access level.
namespace Selronex.Toolkit.LicenceServer
{
    using Selronex.Toolkit.Modules.Licensing;

    public class RefusingLicenceService : ILicenceService
    {
        public bool HasAccess(AccessLevel level)
        {
            return false;
        }
    }
}

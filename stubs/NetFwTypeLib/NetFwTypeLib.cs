// Stands in for the types of Windows' firewall COM library (HNetCfg) that UserDataService's ProjectInstaller uses to let the
// service through the firewall: the interfaces and the scope value it names. The objects come only from the COM
// classes "HNetCfg.FwMgr" and "HNetCfg.FwAuthorizedApplication"; there is no firewall COM server off Windows
// (Type.GetTypeFromProgID gives null), and the installer's try/catch then skips the firewall step.
namespace NetFwTypeLib
{
    public enum NET_FW_SCOPE_
    {
        NET_FW_SCOPE_ALL = 0,
    }

    public interface INetFwAuthorizedApplication
    {
        string Name { get; set; }
        string ProcessImageFileName { get; set; }
        bool Enabled { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
    }

    public interface INetFwAuthorizedApplications
    {
        void Add(INetFwAuthorizedApplication app);
        void Remove(string imageFileName);
    }

    public interface INetFwProfile
    {
        INetFwAuthorizedApplications AuthorizedApplications { get; }
    }

    public interface INetFwPolicy
    {
        INetFwProfile CurrentProfile { get; }
    }

    public interface INetFwMgr
    {
        INetFwPolicy LocalPolicy { get; }
    }
}

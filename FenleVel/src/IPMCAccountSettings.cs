/*
 * Supplies a read-only user name and password for an account.
 */
namespace FenleVel
{
    public interface IPMCAccountSettings
    {
        string UserName { get; }
        string PassWord { get; }
    }
}

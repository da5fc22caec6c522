/*
 * Name and password pair listed in FullJob.User.
 */
namespace TALVITOR.BraviTra.Models
{
    public class User
    {
        public string Name { get; set; }
        public string Pass { get; set; }
    }
}

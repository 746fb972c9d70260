namespace GalbeVan.ObjectManagers
{
    /// <summary>The users of the cash register and the one logged in.</summary>
    public class ObjMngUsers
    {
        public static ObjMngUsers Instance { get; } = new ObjMngUsers();

        /// <summary>The name of the logged-in user.</summary>
        public string CurrentUserName { get; set; }
    }
}

// Stand-in for java.util.UUID.
namespace Java.Util
{
    public sealed partial class UUID : Java.Lang.Object
    {
        private readonly System.Guid m_Value;

        private UUID(System.Guid value)
        {
            m_Value = value;
        }

        /// <summary>
        /// Guid.Parse also takes braces or no hyphens, which Java's fromString rejects.
        /// </summary>
        public static UUID FromString(string name) => new UUID(System.Guid.Parse(name));

        public override string ToString() => m_Value.ToString();
    }
}

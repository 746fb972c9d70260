/*
 * Result code of an order commit, Undefined (0) unless set.
 */
namespace SharedWebClasses
{
    public class SOOrderCommitOrderResult
    {
        public enum ResultEnum
        {
            Undefined = 0,
            Error = 1,
            OK = 2
        }

        public ResultEnum Result { get; set; }
    }
}

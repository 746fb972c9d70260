/*
 * Result of an order check: a status code, Undefined (0) when unset, and a list of article ID and
 * quantity pairs.
 */
using System.Collections.Generic;

namespace SharedWebClasses
{
    public class SOCheckOrderResult
    {

        public enum ResultEnum
        {
            Undefined = 0,
            Error = 1,
            OK = 2,
            NotEnoughStock = 3,
            OrderNotPossible = 4
        }

        public ResultEnum Result { get; set; }

        public List<SOCheckOrderArticleItem> PossibleOrderItems { get; set; }
    }
}

/*
 * Commit or cancel state for one order, identified by its order ID. Both values are set through
 * the only constructor, which has no parameterless form.
 */
using System;

namespace SharedWebClasses
{
    public class SOOrderCommitOrderItem
    {
        public enum CommitOrderItemStateEnum
        {
            Undefined = 0,
            Commited,
            Canceled
        }

        public String OrderID { get; set; }
        public CommitOrderItemStateEnum CommitOrderItemState { get; set; }

        public SOOrderCommitOrderItem(String orderID, CommitOrderItemStateEnum commitOrderItemState)
        {
            OrderID = orderID;
            CommitOrderItemState = commitOrderItemState;
        }
    }
}

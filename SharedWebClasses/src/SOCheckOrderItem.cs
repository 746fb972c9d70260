/*
 * Builds a reduced order check request from a customer order. It copies the order ID and, for each
 * ordered line, only the article ID and the quantity.
 */
using System;
using System.Collections.Generic;

namespace SharedWebClasses
{
    public class SOCheckOrderItem
    {
        public List<SOCheckOrderArticleItem> OrderedItems { get; set; }
        public String OrderID { get; set; }

        /// <summary>
        /// A null order leaves both properties null. Options, prices, names and comments of the
        /// lines are not copied.
        /// </summary>
        public SOCheckOrderItem(SOCustomerOrder order)
        {
            if (order == null)
                return;
            OrderID = order.OrderID;
            OrderedItems = new List<SOCheckOrderArticleItem>();
            foreach(var curCustomerOrder in order.Orders)
            {
                var curCustomerOrderItem = new SOCheckOrderArticleItem()
                {
                    ArticleID = curCustomerOrder.ArticleID,
                    Quantity = curCustomerOrder.OrderedQuanity
                };
                OrderedItems.Add(curCustomerOrderItem);
            }
        }
    }
}

/*
 * Article ID with a decimal quantity, used by order check requests and results.
 */
namespace SharedWebClasses
{
    public class SOCheckOrderArticleItem
    {
        public int ArticleID { get; set; }
        public decimal Quantity { get; set; }
    }
}

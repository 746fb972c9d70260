using System;
using SharedWebClasses;

namespace SharedWebClasses.Example
{
    /// <summary>
    /// Builds an article with two options, selects details and prints the total and the detail text.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Index is read from the detail count before AddDetail, so the details get 0, 1, … in the
        /// order they are added.
        /// </summary>
        static SOArticleOptionDetail Detail(SOArticleOption option, String description, decimal price)
        {
            var detail = new SOArticleOptionDetail(option) { Description = description, Price = price, Index = option.Details.Count };
            option.AddDetail(detail);
            return detail;
        }

        public static void Main()
        {
            var article = new SOArticle() { ArticleName = "Pizza Margherita", Price = 7.50m };

            var size = new SOArticleOption() { Description = "Größe", OptionType = SOArticleOption.OptionTypeEnum.Title, MinChoiceCount = 1, MaxChoiceCount = 1 };
            Detail(size, "Klein", 0m);
            var large = Detail(size, "Groß", 2.00m);
            article.AddArticleOption(size);

            var extras = new SOArticleOption() { Description = "Extras", OptionType = SOArticleOption.OptionTypeEnum.CheckBox, MaxChoiceCount = 3 };
            var cheese = Detail(extras, "Käse", 0.50m);
            var bacon = Detail(extras, "Speck", 1.00m);
            article.AddArticleOption(extras);

            // This is printed before any detail is selected, so it shows the article on its own.
            Console.WriteLine(article.ArticleName + " " + article.PriceForPriceList);
            // Of the two sizes only "Groß" is selected, which keeps within the size option's
            // MaxChoiceCount of 1.
            large.IsSelected = true;
            cheese.IsSelected = true;
            // Cheese is ordered twice. Together with bacon, two of the three extras allowed by
            // MaxChoiceCount are selected.
            cheese.OrderedQuantity = 2;
            bacon.IsSelected = true;

            foreach (var option in article.ArticleOptions)
            {
                // An option whose selection is not valid is marked " (ungültig)". Each detail row
                // follows it, with [x] when the detail is selected.
                Console.WriteLine(option.DescriptionWithChoiceHint + (option.IsOptionSelectionValid ? "" : " (ungültig)"));
                foreach (var detail in option.Details)
                    Console.WriteLine("  [" + (detail.IsSelected ? "x" : " ") + "] " + detail.DescriptionWithPrice);
            }
            Console.WriteLine("Auswahl: " + article.ProductDetailsDescription);
            Console.WriteLine("Gesamt:  " + article.TotalPriceString);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using SharedWebClasses;
using Xunit;
using OptionType = SharedWebClasses.SOArticleOption.OptionTypeEnum;

namespace GalbeVan.Tests
{
    public class SharedWebClassesTests
    {
        /// <summary>
        /// Details get indexes 0..n-1, the given prices and descriptions "D0", "D1", and so on.
        /// </summary>
        static SOArticleOption Option(OptionType type, int min, int max, params decimal[] prices)
        {
            var option = new SOArticleOption() { OptionType = type, MinChoiceCount = min, MaxChoiceCount = max };
            for (int i = 0; i < prices.Length; i++)
                option.AddDetail(new SOArticleOptionDetail(option) { Index = i, Price = prices[i], Description = "D" + i });
            return option;
        }

        static SOArticle Article(params SOArticleOption[] options)
        {
            // Base price 5, used by the worked totals below.
            var article = new SOArticle() { ArticleName = "Pizza", Price = 5m };
            foreach (var option in options)
                article.AddArticleOption(option);
            return article;
        }

        /// <summary>
        /// The returned list keeps filling after the call, so later changes show up in it.
        /// </summary>
        static List<string> Raised(INotifyPropertyChanged source)
        {
            var names = new List<string>();
            source.PropertyChanged += (s, e) => names.Add(e.PropertyName);
            return names;
        }

        // --- jobs ---

        [Fact]
        public void ArticlePriceWithOptions()
        {
            var extras = Option(OptionType.CheckBox, 0, 0, 0.5m, 1m);
            var size = Option(OptionType.Option, 0, 0, 1m, 1.5m);
            var article = Article(extras, size);
            // "ab" marks a lowest price: base 5, plus 0 for the CheckBox group, plus the cheapest
            // Option detail 1, giving 6.00.
            Assert.Equal("ab [CUR] 6.00", article.PriceForPriceList);
            var raised = Raised(article);
            extras.Details[0].IsSelected = true;
            extras.Details[0].OrderedQuantity = 2;
            extras.Details[1].IsSelected = true;
            size.Details[1].IsSelected = true;
            // CheckBox prices count quantity: 0.5 × 2 + 1 × 1 = 2. The size adds 1.5 for 3.5 in
            // options, and 5 + 3.5 = 8.5 in total.
            Assert.Equal(2m, extras.Price);
            Assert.Equal(3.5m, article.OptionsPrice);
            Assert.Equal(8.5m, article.TotalPrice);
            Assert.Equal("[CUR] 8.50", article.TotalPriceString);
            Assert.Contains("TotalPrice", raised);
            // Without options there is no "ab" prefix.
            Assert.Equal("[CUR] 5.00", Article().PriceForPriceList);
        }

        [Fact]
        public void OptionSelectionRules()
        {
            var option = Option(OptionType.CheckBox, 1, 2, 0m, 0m, 0m);
            Assert.False(option.IsOptionSelectionValid);
            Assert.Equal("min. 1 / max. 2 auswählen", option.ChoiceHint);
            option.Details[0].IsSelected = true;
            option.Details[1].IsSelected = true;
            // A third selection over max 2 is refused: IsSelected stays false and the quantity
            // stays 0.
            option.Details[2].IsSelected = true;
            Assert.False(option.Details[2].IsSelected);
            Assert.Equal(0, option.Details[2].OrderedQuantity);
            Assert.Equal(2, option.ChoiceCount);
            Assert.True(option.IsOptionSelectionValid);
            option.Details[0].IsSelected = false;
            // Deselecting resets the quantity to 0.
            Assert.Equal(0, option.Details[0].OrderedQuantity);
        }

        [Fact]
        public void CollapseAndExpand()
        {
            var option = Option(OptionType.CheckBox, 0, 0, 0m, 0m, 0m, 0m, 0m);
            // Collapsed, five details show three, and the text counts the two hidden ones.
            option.IsExpanded = false;
            Assert.Equal("▼ Weitere 2 anzeigen", option.ExpandOptionsText);
            Assert.Equal(3, option.Details.Count(x => x.IsVisible));
            option.IsExpanded = true;
            Assert.Equal("▲ Weniger anzeigen", option.ExpandOptionsText);
            Assert.True(option.Details.All(x => x.IsVisible));
        }

        [Fact]
        public void SummaryTextsAndAllergens()
        {
            var extras = Option(OptionType.CheckBox, 0, 0, 0.5m, 0m);
            var article = Article(extras);
            extras.Details[0].IsSelected = true;
            extras.Details[0].OrderedQuantity = 2;
            extras.Details[1].IsSelected = true;
            // A quantity above 1 gets an "2x" prefix. Quantity 1 shows the name alone.
            Assert.Equal("2x D0, D1", article.ProductDetailsDescription);
            // The added price is shown only when it is not zero.
            Assert.Equal("D0  (+ [CUR] 0.50)", extras.Details[0].DescriptionWithPrice);
            Assert.Equal("D1", extras.Details[1].DescriptionWithPrice);

            Assert.False(article.IsArtikelInfoIconVisible);
            article.AllergensIDList = "1;x;4;9";
            // Entries that are not numbers are dropped from the ID list.
            Assert.Equal("1;4;9", article.AllergensIDList);
            article.RefreshAllergensList(new ObservableCollection<SOAllergen>()
            {
                new SOAllergen() { ID = 4, Description = "Milch" }, new SOAllergen() { ID = 1, Description = "Gluten" }
            });
            // Allergens come out in ID order 1, 4, not in collection order. ID 9 has no entry and
            // yields nothing.
            Assert.Equal(new[] { "Gluten", "Milch" }, article.Allergens.Select(x => x.Description));
            Assert.True(article.IsArtikelInfoIconVisible);
        }

        [Fact]
        public void CloneKeepsPricesAndRules()
        {
            var original = Article(Option(OptionType.CheckBox, 0, 1, 0.5m, 1m));
            original.ArticleOptions[0].Details[0].IsSelected = true;
            var originalRaised = Raised(original.ArticleOptions[0]);
            var copy = original.Clone();
            var raised = Raised(copy);
            var details = copy.ArticleOptions[0].Details;
            // Detail 0 is deselected first because max is 1. Otherwise selecting detail 1 would be
            // refused.
            details[0].IsSelected = false;
            details[1].IsSelected = true;
            Assert.True(details[1].IsSelected);
            // The copy totals 5 + 1 = 6, while the original keeps 5 + 0.5. The copy has options of
            // its own.
            Assert.Equal(6m, copy.TotalPrice);
            Assert.Equal(5.5m, original.TotalPrice);
            Assert.Contains("TotalPrice", raised);
            // The copy's changes never reach the original's listeners.
            Assert.Empty(originalRaised);
        }

        [Fact]
        public void OrderLinesAndCheckOrderItem()
        {
            var order = new SOOrder() { Quantity = 3, Article = Article() };
            order.Article.Price = 4.5m;
            // 3 × 4.5 = 13.5.
            Assert.Equal(13.5m, order.TotalPrice);
            Assert.Equal("[CUR] 13.50", order.TotalPriceString);
            Assert.Equal("Pizza ([CUR] 4.50)", order.ArticleNameWithSinglePrice);
            Assert.Equal("Bemerkung zu Pizza", order.HintForComment);

            var customerOrder = new SOCustomerOrder() { OrderID = "A7" };
            customerOrder.Orders.Add(new SOCustomerOrder.TinyOrder() { ArticleID = 12, OrderedQuanity = 2, Price = 4.5m });
            Assert.Equal(9m, customerOrder.Orders[0].TotalPrice);
            var check = new SOCheckOrderItem(customerOrder);
            Assert.Equal("A7", check.OrderID);
            // The ordered quantity 2 is carried over as a decimal.
            Assert.Equal((12, 2m), (check.OrderedItems.Single().ArticleID, check.OrderedItems.Single().Quantity));
        }

        // --- rule branches ---

        [Fact]
        public void SelectionValidityBounds()
        {
            // Min 0 and max 0 mean no bound.
            Assert.True(Option(OptionType.Option, 1, 1, 0m).IsOptionSelectionValid);
            Assert.True(Option(OptionType.CheckBox, 0, 0, 0m).IsOptionSelectionValid);
            var minOnly = Option(OptionType.CheckBox, 2, 0, 0m, 0m);
            Assert.False(minOnly.IsOptionSelectionValid);
            minOnly.Details[0].IsSelected = true;
            minOnly.Details[0].OrderedQuantity = 5;
            // Min counts quantities, not details: one detail with quantity 5 meets min 2.
            Assert.True(minOnly.IsOptionSelectionValid);
            var maxOnly = Option(OptionType.CheckBox, 0, 2, 0m);
            maxOnly.Details[0].IsSelected = true;
            maxOnly.Details[0].OrderedQuantity = 3;
            // A quantity of 3 alone breaks max 2.
            Assert.False(maxOnly.IsOptionSelectionValid);
        }

        [Fact]
        public void ChoiceHintTexts()
        {
            // An Option-type group never shows a hint. A CheckBox without bounds shows none
            // either.
            Assert.Null(Option(OptionType.Option, 1, 2).ChoiceHint);
            Assert.Null(Option(OptionType.CheckBox, 0, 0).ChoiceHint);
            Assert.Equal("mindestens 1 auswählen", Option(OptionType.CheckBox, 1, 0).ChoiceHint);
            var option = Option(OptionType.Title, 0, 3);
            option.Description = "Extras";
            Assert.Equal("Extras (max. 3 auswählbar)", option.DescriptionWithChoiceHint);
        }

        [Fact]
        public void CheckBoxCountsQuantityOtherTypesOnce()
        {
            foreach (var type in new[] { OptionType.CheckBox, OptionType.Title })
            {
                var option = Option(type, 0, 0, 2m, 0.5m);
                option.Details[0].IsSelected = true;
                option.Details[0].OrderedQuantity = 3;
                // Only CheckBox multiplies by quantity: 2 × 3 = 6. Other types count the detail
                // once, for 2.
                Assert.Equal(type == OptionType.CheckBox ? 6m : 2m, option.Price);
                // A CheckBox group may stay empty, so its lowest price is 0. Other types take
                // their cheapest detail, 0.5.
                Assert.Equal(type == OptionType.CheckBox ? 0m : 0.5m, option.MinPriceForOption);
            }
        }

        // --- faults of the survey (rest.md 6.2 - 6.10) ---

        [Fact]
        public void ThreeDetailsAreAllShownWithoutExpandText()
        {
            var option = Option(OptionType.CheckBox, 0, 0, 0m, 0m, 0m);
            Assert.Equal("", option.ExpandOptionsText);
            Assert.True(option.Details.All(x => x.IsVisible));
        }

        [Fact]
        public void QuantitySelectsWithinMax()
        {
            var option = Option(OptionType.CheckBox, 0, 1, 0m, 0m);
            // Setting a quantity selects the detail. The second detail, over max 1, is refused and
            // reset to 0.
            option.Details[0].OrderedQuantity = 1;
            Assert.True(option.Details[0].IsSelected);
            option.Details[1].OrderedQuantity = 1;
            Assert.False(option.Details[1].IsSelected);
            Assert.Equal(0, option.Details[1].OrderedQuantity);
        }

        [Fact]
        public void SelectingAfterJsonCountsTheExtra()
        {
            var json = JsonConvert.SerializeObject(Article(Option(OptionType.CheckBox, 0, 1, 0.5m, 1m)));
            var article = JsonConvert.DeserializeObject<SOArticle>(json);
            // After deserialising, the change events have to be wired again. Otherwise selections
            // would not reach TotalPrice.
            article.RefreshPropertyChangeEvents();
            var details = article.ArticleOptions[0].Details;
            details[0].IsSelected = true;
            details[1].IsSelected = true;
            // Max 1 refuses the second detail, so 5 + 0.5.
            Assert.Equal(5.5m, article.TotalPrice);
        }

        [Fact]
        public void OrderLineRaisesItsTexts()
        {
            var order = new SOOrder() { Quantity = 1 };
            var raised = Raised(order);
            order.Article = Article();
            Assert.Contains("HintForComment", raised);
            raised.Clear();
            order.Article.Price = 7m;
            Assert.Contains("ArticleNameWithSinglePrice", raised);
        }

        [Fact]
        public void IdChangesRaiseTheirPropertyNames()
        {
            var article = new SOArticle();
            var option = new SOArticleOption();
            var raised = new List<string>();
            article.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            option.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            article.ArticleID = 3;
            option.OptionIDType = SOArticleOption.OptionIDTypeEnum.Variant;
            // Each ID setter raises exactly its own property name, in this order.
            Assert.Equal(new[] { "ArticleID", "OptionIDType" }, raised);
        }

        /// <summary>
        /// NoInlining keeps the option inside this frame, so nothing in the test method holds it
        /// after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void DropOptionWithListeners(List<string> raised)
        {
            var option = Option(OptionType.CheckBox, 0, 0, 1m);
            option.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            option.Details.CollectionChanged += (s, e) => raised.Add("Details." + e.Action);
        }

        [Fact]
        public void CollectedOptionRaisesNothing()
        {
            var raised = new List<string>();
            DropOptionWithListeners(raised);
            GC.Collect();
            // Finalizers run before the assert, so anything they raise is counted.
            GC.WaitForPendingFinalizers();
            Assert.Empty(raised);
        }

        [Fact]
        public void CloneHearsOptionsAddedLater()
        {
            var copy = Article().Clone();
            var raised = Raised(copy);
            // An option added to a clone after cloning still updates the clone's TotalPrice.
            copy.AddArticleOption(Option(OptionType.CheckBox, 0, 0, 1m));
            Assert.Contains("TotalPrice", raised);
        }
    }
}

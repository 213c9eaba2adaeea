/*
 * Plain data holder for a category: numeric id, name, keyword, flag text and a decimal price, with
 * no logic.
 */
namespace FENLEVIA.UserClient
{
    public class CategoryModel
    {

        public int CategoryID { get; set; }
        public string Name { get; set; }
        public string Keyword { get; set; }
        public string Flag { get; set; }
        public decimal Price { get; set; }
    }
}

/*
 * Holds an item's nutritional values and ingredients as two plain strings.
 */
namespace Inventory.BOL
{
    public class BOItemNutrients
    {

        public string NutritionalValues { get; set; }

        public string ItemIngredients { get; set; }
    }
}

/*
 * Holds one group entry as five plain strings: group number, recipe number and name, an element
 * and its value, each read and written through an unchecked property.
 */
namespace ClassList
{
    public class clsGroup
    {
        #region Var
        private string groupNo;
        private string recipeNumber;
        private string recipeName;
        private string element;
        private string elementValue;
        #endregion
        #region Property
        public string GroupNo { get => groupNo; set => groupNo = value; }
        public string RecipeNumber { get => recipeNumber; set => recipeNumber = value; }
        public string RecipeName { get => recipeName; set => recipeName = value; }
        public string Element { get => element; set => element = value; }
        /// <summary>
        /// Value is backed by elementValue; like the others, it stores null or empty strings as
        /// given.
        /// </summary>
        public string Value { get => elementValue; set => elementValue = value; }
        #endregion
    }
}

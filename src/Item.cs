/*
 * Holds a string paired with an int; both can be read and replaced through the Text and Value
 * properties.
 */
namespace ObdaNor {
    public class Item {
        private string text;
        private int value;

        public Item(string text, int value) {
            this.text = text;
            this.value = value;
        }

        #region Getters and Setters
        public string Text {
            get { return this.text; }
            set { this.text = value; }
        }
        public int Value {
            get { return this.value; }
            set { this.value = value; }
        }
        #endregion
    }
}

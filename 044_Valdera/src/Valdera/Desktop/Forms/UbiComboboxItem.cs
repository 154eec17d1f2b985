/*
 * Pairs any value with its display text; ToString returns that text, so a list control shows the
 * text while Item keeps the value.
 */
namespace Valdera.Desktop.Forms {

    public class UbiComboboxItem {

        private readonly string _itemTranslation;

        public UbiComboboxItem(object item, string itemTranslation) {
            Item = item;
            _itemTranslation = itemTranslation;
        }

        public override string ToString() {
            return _itemTranslation;
        }

        public object Item { get; }
    }
}

/*
 * Groups a title with an image and content, both null until assigned.
 */
using System.Windows.Media.Imaging;

namespace BMSTool.UI {
	class UIItem {
		public string Title { get; set; }
		public BitmapImage Image { get; set; }
		public object Content { get; set; }

		public UIItem(string title) {
			Title = title;
		}
	}
}

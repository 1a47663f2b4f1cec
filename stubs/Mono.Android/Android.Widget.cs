// Stand-in for Android.Widget: text views, buttons, the scroll view, and the list view that shows
// its adapter's rows (or its empty view) as Android does.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public class TextView : View
	{
		public TextView(Context context) : base(context)
		{
			Text = string.Empty;
		}

		public string Text { get; set; }
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context)
		{
		}

		public bool ShowSoftInputOnFocus { get; set; }
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context)
		{
		}
	}

	public class ScrollView : ViewGroup
	{
		public ScrollView(Context context) : base(context)
		{
		}

		/// <summary>
		/// The whole screen is printed at once, so there is nothing to scroll.
		/// </summary>
		public void SmoothScrollTo(int x, int y)
		{
		}
	}

	public abstract class BaseAdapter
	{
		internal event EventHandler Changed;

		public abstract int Count { get; }

		public abstract long GetItemId(int position);

		public abstract View GetView(int position, View convertView, ViewGroup parent);

		public void NotifyDataSetChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this[int position] { get; }
	}

	public class ListView : ViewGroup
	{
		private BaseAdapter adapter;
		private View emptyView;

		/// <summary>
		/// The row views on screen, by position; they are not children, so FindViewById does not
		/// reach into them.
		/// </summary>
		internal readonly List<View> Rows = new List<View>();

		public ListView(Context context) : base(context)
		{
		}

		public BaseAdapter Adapter
		{
			set
			{
				adapter = value;
				adapter.Changed += (s, e) => Refresh();
				Refresh();
			}
		}

		public View EmptyView
		{
			set
			{
				emptyView = value;
				Refresh();
			}
		}

		/// <summary>
		/// Asks the adapter for each row, handing back the view that showed that position before,
		/// and shows the empty view instead of the list when there are no rows.
		/// </summary>
		private void Refresh()
		{
			int count = adapter == null ? 0 : adapter.Count;
			if (Rows.Count > count)
				Rows.RemoveRange(count, Rows.Count - count);
			for (int i = 0; i < count; i++)
			{
				View row = adapter.GetView(i, i < Rows.Count ? Rows[i] : null, this);
				if (i < Rows.Count)
					Rows[i] = row;
				else
					Rows.Add(row);
			}
			Shown = emptyView == null || count > 0;
			if (emptyView != null)
				emptyView.Shown = count == 0;
		}
	}
}

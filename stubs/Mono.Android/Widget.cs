// Stand-in for Xamarin's Mono.Android, Android.Views and Android.Widget: views built from the app's layout files,
// clicks, checks, lists and toasts, as a person sees them on the phone (see Phone.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Views
{
    public class View
    {
        internal ViewGroup Parent { get; set; }

        public int Id { get; set; }

        public bool Clickable { get; set; }

        public event EventHandler Click;

        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)Find(id);
        }

        internal virtual View Find(int id)
        {
            return Id == id ? this : null;
        }
    }

    public class ViewGroup : View
    {
        internal List<View> Children { get; } = new List<View>();

        public int ChildCount => Children.Count;

        public View GetChildAt(int index) => Children[index];

        internal void Add(View child)
        {
            child.Parent = this;
            Children.Add(child);
        }

        internal override View Find(int id)
        {
            return base.Find(id) ?? Children.Select(child => child.Find(id)).FirstOrDefault(found => found != null);
        }
    }

    public class LayoutInflater
    {
        private static readonly XNamespace _android = "http://schemas.android.com/apk/res/android";

        /// <summary>
        /// Root and attachToRoot are ignored and the new view is always returned on its own,
        /// whereas Android adds it to root and returns root when attachToRoot is true.
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            return Build(XElement.Load(Phone.ResourceFile("layout", Phone.ResourceName("Layout", resource) + ".axml")));
        }

        private static View Build(XElement element)
        {
            // An unknown tag becomes a plain ViewGroup here, where Android's inflater throws an
            // InflateException.
            var type = typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName) ?? typeof(ViewGroup);
            var view = (View)Activator.CreateInstance(type);

            var id = (string)element.Attribute(_android + "id");
            if (id != null)
            {
                view.Id = Phone.Resource("Id", id.Substring(id.IndexOf('/') + 1));
            }

            if (view is TextView textView)
            {
                textView.Text = Phone.Text((string)element.Attribute(_android + "text")) ?? "";
                textView.Hint = Phone.Text((string)element.Attribute(_android + "hint"));
            }

            if (view is CompoundButton button)
            {
                button.Checked = (bool?)element.Attribute(_android + "checked") == true;
            }

            if (view is ViewGroup group)
            {
                foreach (var child in element.Elements())
                {
                    group.Add(Build(child));
                }
            }

            return view;
        }
    }
}

namespace Android.Widget
{
    public class TextView : View
    {
        public string Text { get; set; }

        public string Hint { get; set; }
    }

    public class EditText : TextView
    {
    }

    public class Button : TextView
    {
    }

    public class ImageView : View
    {
    }

    public class CompoundButton : Button
    {
        private bool _checked;

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value)
                {
                    return;
                }

                _checked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        public virtual void Toggle()
        {
            Checked = !Checked;
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }

    public class Switch : CompoundButton
    {
    }

    public class RadioButton : CompoundButton
    {
        public override void Toggle()
        {
            if (Parent is RadioGroup group)
            {
                group.Check(Id);
                return;
            }

            Checked = true;
        }
    }

    public class RadioGroup : ViewGroup
    {
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public int CheckedRadioButtonId => Children.OfType<RadioButton>().FirstOrDefault(button => button.Checked)?.Id ?? -1;

        public void Check(int id)
        {
            if (id == CheckedRadioButtonId)
            {
                return;
            }

            foreach (var button in Children.OfType<RadioButton>())
            {
                button.Checked = button.Id == id;
            }

            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(id));
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId)
            {
                CheckedId = checkedId;
            }

            public int CheckedId { get; }
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        public event EventHandler<ItemClickEventArgs> ItemClick;

        /// <summary>
        /// The view and id arguments are ignored and the event carries only Position, unlike
        /// Android's ItemClickEventArgs, which also gives the view, id and parent.
        /// </summary>
        public bool PerformItemClick(View view, int position, long id)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs { Position = position });
            return ItemClick != null;
        }

        public class ItemClickEventArgs : EventArgs
        {
            public int Position { get; init; }
        }
    }

    public class ListView : AdapterView
    {
        private BaseAdapter _adapter;

        public ChoiceMode ChoiceMode { get; set; }

        public BaseAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter = value;
                _adapter.Changed = ShowRows;
                Children.Clear();
                // Every item gets a row at once, whereas Android builds only the rows that fit on
                // the screen during layout.
                ShowRows();
            }
        }

        // As on Android, a change of data binds the rows already made again, each to its position.
        private void ShowRows()
        {
            var rows = Children.ToList();
            Children.Clear();

            for (var position = 0; position < _adapter.Count; position++)
            {
                Add(_adapter.GetView(position, position < rows.Count ? rows[position] : null, this));
            }
        }
    }

    public enum ChoiceMode
    {
        Single = 1
    }

    public abstract class BaseAdapter
    {
        internal Action Changed { get; set; }

        public abstract int Count { get; }

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public void NotifyDataSetChanged()
        {
            Changed?.Invoke();
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public class Toast
    {
        private string _text;

        /// <summary>
        /// The duration is ignored, and Show prints the text as a line instead of displaying it for
        /// a while.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast { _text = text };
        }

        public static Toast MakeText(Context context, int resId, ToastLength duration)
        {
            return MakeText(context, context.GetString(resId), duration);
        }

        public void Show()
        {
            Phone.Print("toast: " + _text);
        }
    }

    public enum ToastLength
    {
        Long = 1
    }
}

// A working replacement for the NativeUI menus, written from the mod's calls. The host hands each
// key press to the menus: it acts on one visible menu only. A menu is printed when it, or its
// highlight, changes.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GTA;

namespace NativeUI
{
    public delegate void ItemSelectEvent(UIMenu sender, UIMenuItem selectedItem, int index);

    public class UIMenuItem
    {
        public UIMenuItem(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
    }

    public class UIMenu
    {
        readonly string title;
        readonly string subtitle;
        readonly List<UIMenuItem> items = new List<UIMenuItem>();
        internal readonly Dictionary<UIMenuItem, UIMenu> Children = new Dictionary<UIMenuItem, UIMenu>();
        internal UIMenu Parent;
        int index;
        int drawn = -1;
        bool visible;

        public UIMenu(string title, string subtitle)
        {
            this.title = title;
            this.subtitle = subtitle;
        }

        public event ItemSelectEvent OnItemSelect;

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value) drawn = -1;
            }
        }

        public void AddItem(UIMenuItem item)
        {
            items.Add(item);
        }

        internal void Press(Keys key)
        {
            UIMenu child;
            if (key == Keys.Back)
            {
                Visible = false;
                if (Parent != null) Show(Parent);
            }
            else if (items.Count == 0)
            {
                return;
            }
            else if (key == Keys.Up || key == Keys.Down)
            {
                index = (index + items.Count + (key == Keys.Up ? -1 : 1)) % items.Count;
            }
            else if (key == Keys.Return && Children.TryGetValue(items[index], out child))
            {
                Visible = false;
                Show(child);
            }
            else if (key == Keys.Return && OnItemSelect != null)
            {
                OnItemSelect(this, items[index], index);
            }
        }

        static void Show(UIMenu menu)
        {
            menu.Visible = true;
            menu.Draw();
        }

        internal void Draw()
        {
            // This prints a menu only when it opens or its highlight moves; NativeUI draws a
            // visible menu on every frame.
            if (!Visible || drawn == index) return;
            drawn = index;
            var text = new StringBuilder("[" + title + "] " + subtitle);
            for (int i = 0; i < items.Count; i++) text.AppendLine().Append(i == index ? " > " : "   ").Append(items[i].Text);
            ScriptHost.Print(text.ToString());
        }
    }

    public class MenuPool
    {
        /// <summary>The key the host pressed for this tick, until a visible menu takes it.</summary>
        internal static Keys? Pressed;
        readonly List<UIMenu> menus = new List<UIMenu>();

        public void Add(UIMenu menu)
        {
            menus.Add(menu);
        }

        /// <summary>Adds the new menu to this pool, and to the parent an item that opens it.</summary>
        public UIMenu AddSubMenu(UIMenu parent, string text)
        {
            var item = new UIMenuItem(text);
            // The submenu is titled with the item text under a fixed subtitle. NativeUI's own
            // keeps the parent's title and uses the text as the subtitle.
            var menu = new UIMenu(text, "Select an Option");
            menu.Parent = parent;
            parent.AddItem(item);
            parent.Children[item] = menu;
            Add(menu);
            return menu;
        }

        public bool IsAnyMenuOpen()
        {
            return menus.Any(menu => menu.Visible);
        }

        public void ProcessMenus()
        {
            UIMenu open = menus.FirstOrDefault(menu => menu.Visible);
            if (open != null && Pressed != null)
            {
                Keys key = Pressed.Value;
                Pressed = null;
                open.Press(key);
            }
            foreach (UIMenu menu in menus) menu.Draw();
        }
    }
}

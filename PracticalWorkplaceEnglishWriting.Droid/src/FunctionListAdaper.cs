/*
 * Binds an array of email functions to a list, and each row shows the function's display string
 * from EnumHelper.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using PracticalWorkplaceEnglishWritingEmail.Resx;
using SharedLibrary;
using SharedLibrary.Droid;
using System.Text;

namespace PracticalWorkplaceEnglishWritingEmail.Droid
{
    class FunctionListAdaper : BaseAdapter<string>
    {
        Enums.EmailFunction[] items;
        Activity context;

        public FunctionListAdaper(Activity context, Enums.EmailFunction[] items)
        {
            this.context = context;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// The item for a position is its display string, not the enum value; GetItemId only echoes
        /// the position.
        /// </summary>
        public override string this[int position] { get { return EnumHelper.GetString(items[position]); } }

        public override int Count { get { return items.Length; } }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;

            // Inflated with no parent, so the layout parameters on the row layout's root are not
            // applied.
            if (view == null) // no view to re-use, create new
                view = context.LayoutInflater.Inflate(Resource.Layout.list_item_function, null);

            var item = items[position];

            view.FindViewById<TextView>(Resource.Id.txtFunction).Text = EnumHelper.GetString(item);

            return view;
        }
    }

}

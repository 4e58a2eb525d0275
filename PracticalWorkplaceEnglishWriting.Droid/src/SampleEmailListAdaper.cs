/*
 * Binds a fixed array of sample emails to a list, and each row shows the sample's function name
 * and subject.
 */
using Android.Views;
using Android.Widget;
using SharedLibrary;
using SharedLibrary.Droid;
using System.Text;

namespace PracticalWorkplaceEnglishWritingEmail.Droid
{
    class SampleEmailListAdaper : BaseAdapter<SampleEmailItem>
    {
        SampleEmailItem[] items;

        public SampleEmailListAdaper(SampleEmailItem[] items)
        {
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Returns the sample item itself, while GetItemId is only its position.
        /// </summary>
        public override SampleEmailItem this[int position] { get { return items[position]; } }

        public override int Count { get { return items.Length; } }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;

            // A recycled row is reused as it is, and both text views are overwritten below, so no
            // old values remain.
            if (view == null) // no view to re-use, create new
                view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_item_sample, parent, false);

            var item = items[position];

            view.FindViewById<TextView>(Resource.Id.txtFunction).Text = EnumHelper.GetString(item.Function);
            view.FindViewById<TextView>(Resource.Id.txtSubject).Text = item.Subject;

            return view;
        }
    }
}

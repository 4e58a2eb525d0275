/*
 * Binds a list of EmailItem records to a list view, and each row shows the subject, the last-saved
 * time and the function.
 */
using Android.Views;
using Android.Widget;
using PracticalWorkplaceEnglishWritingEmail.Resx;
using SharedLibrary;
using SharedLibrary.Droid;
using System;
using System.Collections.Generic;
using System.Text;

namespace PracticalWorkplaceEnglishWritingEmail.Droid
{
    class MyEmailListAdaper : BaseAdapter<EmailItem>
    {
        /// <summary>
        /// Kept by reference, so additions to or removals from the caller's list show up once the
        /// adapter is told the data changed.
        /// </summary>
        List<EmailItem> items;

        public MyEmailListAdaper(List<EmailItem> items)
        {
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override EmailItem this[int position] { get { return items[position]; } }

        public override int Count { get { return items.Count; } }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;

            if (view == null) // no view to re-use, create new
                view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_item_my, parent, false);

            var item = items[position];

            view.FindViewById<TextView>(Resource.Id.txtSubject).Text = item.Subject;
            // Modified is turned into text with its default ToString and placed into the localized
            // LastSaved format string.
            view.FindViewById<TextView>(Resource.Id.txtModified).Text = string.Format(Resx.String.LastSaved, item.Modified.ToString());
            view.FindViewById<TextView>(Resource.Id.txtFunction).Text = EnumHelper.GetString(item.Function);
            return view;
        }
    }
}

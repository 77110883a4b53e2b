/*
 * Shows every picture in the phone's media library as a grid of thumbnail items, two per row in
 * portrait and three in landscape. The constructor loads the library's picture collection, and
 * DataBind decodes each picture into a new item and lays out the rows. When Direction switches
 * between the portrait and landscape families, SortItem collects the existing items and lays them
 * out again with the new column count. Each row is a horizontal StackPanel added to layoutPanel.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using PictureScan.Common;
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework.Media;

namespace PictureScan.Controls
{
    public partial class PictureListBox : UserControl
    {
        /// <summary>
        /// Filled in the constructor; if it stays null, DataBind only clears the panel.
        /// </summary>
        PictureCollection _pictureCollection;

        /// <summary>
        /// Once assigned through Direction, holds only Portrait or Landscape and never the Up,
        /// Down, Left or Right variants, so the checks in the setter and in BindItem compare
        /// families.
        /// </summary>
        PageOrientation direction;

        public PictureListBox()
        {
            InitializeComponent();
            GetWP7Picture();
        }

        private void GetWP7Picture()
        {
            MediaLibrary library = new MediaLibrary();
            _pictureCollection = library.Pictures;
        }


        //设置Picture的显示方向
        public PageOrientation Direction
        {
            // Any value other than the three portrait values counts as landscape, None included.
            // SortItem runs only on a real family switch, and direction is updated first so
            // BindItem sees the new column count; the first assignment from the default value
            // never rearranges.
            set
            {
                #region
                if (value != PageOrientation.Portrait
                    && value != PageOrientation.PortraitUp
                    && value != PageOrientation.PortraitDown)
                {

                    if (direction == PageOrientation.Portrait)
                    {
                        direction = PageOrientation.Landscape;

                        SortItem();
                    }

                    direction = PageOrientation.Landscape;

                }
                else
                {
                    if (direction == PageOrientation.Landscape)
                    {

                        direction = PageOrientation.Portrait;
                        SortItem();

                    }

                    direction = PageOrientation.Portrait;
                }
                #endregion

            }

            get
            {
                return direction;
            }

        }

        /// <summary>
        /// Rebuilds the panel from scratch, decoding each picture's full image stream into its own
        /// BitmapImage for a 190 by 180 item.
        /// </summary>
        public void DataBind()
        {
            layoutPanel.Children.Clear();

            if (_pictureCollection != null)
            {
                List<PictureListBoxItem> imgs = new List<PictureListBoxItem>();

                foreach (var p in _pictureCollection)
                {
                    PictureListBoxItem item = new PictureListBoxItem();
                    item.DataContext = p;

                    item.Height = 180;
                    item.Width = 190;
                    BitmapImage bi = new BitmapImage();
                    using (var stream = p.GetImage())
                        bi.SetSource(stream);
                    item.img.Source = bi;

                    imgs.Add(item);
                }

                BindItem(imgs);

            }
        }

        /// <summary>
        /// Items are collected from the visual tree before the clear, which would otherwise leave
        /// nothing to find; any exception is swallowed, leaving whatever rows were built before it.
        /// </summary>
        public void SortItem()
        {
            try
            {
                var imgs = Common.UIHelper.FindChildren<PictureListBoxItem>(this);
                layoutPanel.Children.Clear();

                BindItem(imgs);
            }
            catch (Exception ex)
            { }
        }

        private void BindItem(List<PictureListBoxItem> items)
        {
            if (items == null) return;

            // Example: 5 items in landscape give 3 columns, so the rows hold items 0 to 2 and then
            // 3 to 4.
            int columns = Direction == PageOrientation.Portrait ? 2 : 3;

            List<PictureListBoxItem> line = new List<PictureListBoxItem>();

            for (int index = 0; index < items.Count; index++)
            {
                var remain = index % columns;

                // A row is flushed when the index reaches a multiple of the column count, before
                // the item at that index joins the next row.
                if (remain == 0 && index != 0)
                {

                    AddItemLine(line);

                    line.Clear();

                }

                line.Add(items[index]);

                // The last item flushes the final, possibly partial row; an empty list builds no
                // rows.
                if (index == items.Count-1)
                {
                    AddItemLine(line);
                    line.Clear();
                }
            }
        }


        private void AddItemLine(List<PictureListBoxItem> imgs)
        {
            try
            {
                if (imgs != null)
                {
                    StackPanel spAdd = new StackPanel();
                    spAdd.Orientation = Orientation.Horizontal;
                    spAdd.Margin = new Thickness(2, 10, 1, 2);
                    foreach (var item in imgs)
                    {
                        // An element can have only one parent, so on re-sorting each item is
                        // detached from its old row panel before it joins the new row.
                        if (item.Parent != null)
                        {
                            Panel spParent = item.Parent as Panel;
                            if (spParent != null)
                                spParent.Children.Remove(item);

                        }
                        spAdd.Children.Add(item);
                    }
                    layoutPanel.Children.Add(spAdd);
                }
            }
            catch (Exception ex)
            { }
        }
    }
}

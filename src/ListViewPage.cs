/*
 * Keeps an editable list of Data rows shown in a ListView, seeded with two rows. Buttons append a
 * zero-valued row or drop the last row. The calculate button pushes a CalcPage built from the
 * collection. spanCount stays equal to the row count.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace RulingSpanCalculator
{
    public partial class ListViewPage : ContentPage
    {
        /// <summary>
        /// Also the index handed to each new row, so spanCount minus one always points at the last
        /// row.
        /// </summary>
        int spanCount;
        private ObservableCollection<Data> data;

        public ListViewPage()
        {
            InitializeComponent();
            data = new ObservableCollection<Data>();

            // Seeds two rows: index 0 with 100, index 1 with 200.
            while (spanCount < 2)
            {
                data.Add(new Data((spanCount + 1) * 100d, spanCount));
                spanCount++;
            }
            
            listView.ItemsSource = data;
        }

        private void AddButtonClicked(object sender, EventArgs args)
        {
            data.Add(new Data(0d, spanCount));
            spanCount++;
        }
        
        private void RemoveButtonClicked(object sender, EventArgs args)
        {
            // Skipping the empty case keeps RemoveAt from getting index -1.
            if (spanCount != 0)
            {
                spanCount--;
                data.RemoveAt(spanCount);
            }
        }

        private void CalcButtonClicked(object sender, EventArgs args)
        {
            NavCalc();
        }

        async void NavCalc()
        {
            try
            {
                await Navigation.PushAsync(new CalcPage(data));
            }
            catch (Exception)
            {
            }
        }
    }
}

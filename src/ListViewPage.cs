using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace RulingSpanCalculator
{
    public partial class ListViewPage : ContentPage
    {
        /// <summary>
        /// Mirrors data.Count and gives the index for the next entry, so add and remove must change
        /// both together.
        /// </summary>
        int _i;
        private ObservableCollection<Data> data;

        public ListViewPage()
        {
            InitializeComponent();
            data = new ObservableCollection<Data>();

            while (_i < 2)
            {
                // Presets are 100 at index 0 and 200 at index 1.
                data.Add(new Data((_i + 1) * 100d, _i));
                _i++;
            }
            
            listView.ItemsSource = data;
        }

        private void AddButtonClicked(object sender, EventArgs args)
        {
            data.Add(new Data(0d, _i));
            _i++;
        }
        
        private void RemoveButtonClicked(object sender, EventArgs args)
        {
            // With no entries this does nothing; otherwise the last entry is removed.
            if (_i != 0)
            {
                _i--;
                data.RemoveAt(_i);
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

/*
 * A tag read on the RFID conveyor: the item read, when, its signal strength, and the state of its
 * handling, which the screen updates while the item is checked and transferred.
 */
using System;
using System.ComponentModel;

namespace WelvoZo.Corporativo.Infrastructure.VO
{
    public class EsteiraRFIDVO : INotifyPropertyChanged
    {
        private bool _inAnalysis, _isError, _isSucess, _hasTramite, _notHasRFID;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Item { get; set; }
        public DateTime DataAcao { get; set; }
        public int RSSI { get; set; }

        public bool InAnalysis { get { return _inAnalysis; } set { _inAnalysis = value; OnPropertyChanged("InAnalysis"); } }
        public bool IsError { get { return _isError; } set { _isError = value; OnPropertyChanged("IsError"); } }
        public bool IsSucess { get { return _isSucess; } set { _isSucess = value; OnPropertyChanged("IsSucess"); } }
        public bool HasTramite { get { return _hasTramite; } set { _hasTramite = value; OnPropertyChanged("HasTramite"); } }
        public bool NotHasRFID { get { return _notHasRFID; } set { _notHasRFID = value; OnPropertyChanged("NotHasRFID"); } }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

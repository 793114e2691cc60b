/*
 * A tag read on the RFID conveyor: the item read, when, its signal strength, and the state of its
 * handling, which the screen updates while the item is checked and transferred.
 */
using System;
using Microsoft.Practices.Prism.ViewModel;

namespace WelvoZo.Corporativo.Infrastructure.VO
{
    public class EsteiraRFIDVO : NotificationObject
    {
        private bool _inAnalysis, _isError, _isSucess, _hasTramite, _notHasRFID;

        public string Item { get; set; }
        public DateTime DataAcao { get; set; }
        public int RSSI { get; set; }

        public bool InAnalysis { get { return _inAnalysis; } set { _inAnalysis = value; RaisePropertyChanged("InAnalysis"); } }
        public bool IsError { get { return _isError; } set { _isError = value; RaisePropertyChanged("IsError"); } }
        public bool IsSucess { get { return _isSucess; } set { _isSucess = value; RaisePropertyChanged("IsSucess"); } }
        public bool HasTramite { get { return _hasTramite; } set { _hasTramite = value; RaisePropertyChanged("HasTramite"); } }
        public bool NotHasRFID { get { return _notHasRFID; } set { _notHasRFID = value; RaisePropertyChanged("NotHasRFID"); } }
    }
}

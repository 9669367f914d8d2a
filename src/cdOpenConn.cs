/*
 * Opens and closes three shared GlobalClass connections, each after loading its matching
 * connection string from GlobalClass. Other code, such as the serial-number routines, uses
 * cnEstCurrent and expects it to be open first.
 */
using System.Windows.Forms;
using System.IO;

namespace Esta12 {
    class cdOpenConn {
        public bool openDBConnection() {
            string AppDir = Path.GetDirectoryName(Application.ExecutablePath);
            // ConnectionString can only be set on a closed connection, so calling an open method
            // twice without its close throws here.
            GlobalClass.cnMaster.ConnectionString = GlobalClass.cnsMaster;
            GlobalClass.cnMaster.Open();
            if (GlobalClass.cnMaster.State == System.Data.ConnectionState.Open) {
                return true;
            }
            return false;
        }

        public void closDBConnection() {
            GlobalClass.cnMaster.Close();
        }

        public bool openEstConnection() {
            string AppDir = Path.GetDirectoryName(Application.ExecutablePath);
            GlobalClass.cnEstimate.ConnectionString = GlobalClass.cnsEstimate;
            GlobalClass.cnEstimate.Open();
            if (GlobalClass.cnEstimate.State == System.Data.ConnectionState.Open) {
                return true;
            }
            return false;
        }

        public void closEstConnection() {
            GlobalClass.cnEstimate.Close();
        }

        public void openCurrentEstConnection() {
            GlobalClass.cnEstCurrent.ConnectionString = GlobalClass.cnsEstCurrent;
            GlobalClass.cnEstCurrent.Open();
        }

        public void closCurrentEstConnection() {
            GlobalClass.cnEstCurrent.Close();
        }


    }
}

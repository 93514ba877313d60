using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Net;


namespace QuanoLor
{
    public class cMede8erConfig
    {
        /// <summary>
        /// Broadcasts a knock on UDP port 1186 and returns the address of the first reply within 5
        /// seconds, or "" on timeout.
        /// </summary>
        public static string GetMede8erConfig()
        {
            //Logic: Send a Knock to the Med8er, watch for a response


            string broadcast = "hello thisis Med8erJukebox";
            string ip = "";

            Byte[] sendBytes = Encoding.ASCII.GetBytes(broadcast);

            IPEndPoint groupEP = new IPEndPoint(IPAddress.Any, 0);
            // The knock and the reply share one socket on port 1186, bound before the knock goes
            // out so that a quick reply is not lost.
            UdpClient Listener = new UdpClient(1186, AddressFamily.InterNetwork);
            Listener.Client.ReceiveTimeout = 5000;
            try
            {
                Listener.EnableBroadcast = true;
                IPEndPoint ep = new IPEndPoint(IPAddress.Broadcast, 1186);
                //Do Knock
                Listener.Send(sendBytes, sendBytes.Length, ep);
                byte[] receivedData;
                string receivedString;
                // The socket also gets its own knock back, which is skipped.
                do
                {
                    receivedData = Listener.Receive(ref groupEP);
                    receivedString = Encoding.ASCII.GetString(receivedData);
                } while (receivedString == broadcast);
                Listener.Close();

                ip = groupEP.Address.ToString();
            }
            catch (SocketException)
            {
                //Catch the exception without doing anything so the UDP client can continue working.
                Listener.Close();
                ip = "";
            }
            catch
            {
                Listener.Close();
                throw;
            }



            return ip;
        }



    }
}

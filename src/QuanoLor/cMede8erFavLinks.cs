/*
 * Reads a favourite-link file line by line, echoing each line to the console and running two lazy
 * regex patterns on it, one for Label pairs and one for CDATA sections.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace QuanoLor
{
    class cMede8erFavLinks
    {
        public static void ParseUSBFavLink(string FavlinkFile)
        {
            var lines = File.ReadAllLines(FavlinkFile);
            bool recordEntry = false;
            bool labelflag = false;

            string folderName2 = "";

            //Need Label and Link

        

            foreach (string line1 in lines)
            {
                Console.WriteLine(line1);

                // The lazy (.*?) takes the shortest span. For example, "<Label>Films</Label>"
                // yields the match "Label>Films</Label".
                foreach (Match m in System.Text.RegularExpressions.Regex.Matches(line1, "Label(.*?)/Label"))
                {
                    String test = m.ToString();
                }

                foreach (Match m in System.Text.RegularExpressions.Regex.Matches(line1, "CDATA(.*?)]]"))
                {
                    String test = m.ToString();
                }



            }



        }



    }
}

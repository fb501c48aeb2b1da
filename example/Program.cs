/*
 * Sends the first command-line argument as ASCII bytes through one USB instance, reads the reply
 * into a buffer, and prints it, or names whichever call returned false.
 */
using System;
using System.Text;

namespace Example
{
    class Program
    {
        static void Main(string[] args)
        {
            USB.USB usb = new USB.USB();
            Byte[] send = Encoding.ASCII.GetBytes(args[0]);
            // The buffer matches the sent length, so the reply is read as that many bytes.
            Byte[] rec = new Byte[send.Length];
            if (!usb.SendData(send))
            {
                Console.WriteLine("SendData returned false");
            }
            else if (!usb.RecData(rec))
            {
                Console.WriteLine("RecData returned false");
            }
            else
            {
                Console.WriteLine(Encoding.ASCII.GetString(rec));
            }
        }
    }
}

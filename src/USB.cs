/*
 * Wraps a native library's USB read and write calls in a WinForms user control, so forms get two
 * methods that return true or false. RecData reads from pipe 0 into the caller's buffer, and
 * SendData writes the caller's buffer to pipe 1. Both pass a 5000 timeout to the native function.
 * A native return of -1 gives false, any other value gives true, and a caught exception is shown
 * in a message box and also gives false. The two methods share no state.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices; //要实现API引用该库

namespace USB //注意 命名空间不变 这样就不要修改窗体的代码
{
    public class USB : System.Windows.Forms.UserControl
    {
        #region 调用动态库
        /// <summary>
        /// The byte array is passed to native code as a pointer, so data the function writes lands
        /// in the caller's own array.
        /// </summary>
        [DllImport("EasyUSB214x.dll", EntryPoint = "ReadData214x", 
            CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
            static extern Int32 ReadData214x(Int32 pipenum, Byte[] recbuffer, Int32 len, Int32 waittime);
        [DllImport("EasyUSB214x.dll", EntryPoint = "WriteData214x", 
            CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        static extern Int32 WriteData214x(Int32 pipenum, Byte[] sendbuffer, Int32 len, Int32 waittime);
        #endregion

        
        public USB()
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not from finalisation.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
           
            base.Dispose(disposing);
        }
        #region 初始化
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

        #region 接收数据
        public bool RecData(Byte[] rec)
        {
            bool flag = false;
            try
            {                
                // A null rec throws here; the catch below shows it and returns false.
                Int32 rlen = ReadData214x(0, rec, rec.Length, 5000);//要读取的管道，读取缓冲区，读取长度，超时设置
                if (rlen == -1) //接受数据失败直接返回
                {
                    return flag;
                }
                // Any result except -1 counts as success, including 0 or a short count, and the
                // byte count is not returned to the caller.
                flag = true;
                return flag;
            }
            catch (System.IO.IOException exp)
            {

                MessageBox.Show(exp.Message);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            return flag;
        }
        #endregion

        #region 发送数据
        public bool SendData(Byte[] send)
        {
            bool flag = false;
            try
            {
                // The whole array is sent, so its length sets the transfer size; a null send is
                // caught and reported like a read failure.
                Int32 slen = WriteData214x(1, send, send.Length, 5000);//要发送的管道，发送缓冲区，发送长度，超时设置
                if (slen == -1)//发送数据失败直接返回
                {
                    return flag;
                }
                flag = true;
                return flag;
            }
            catch (System.IO.IOException exp)
            {

                MessageBox.Show(exp.Message);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            return flag;
        }
        #endregion
    }
}

/*
 * Runs an automated shipping loop for one store backend, writing progress to a RichTextBox log and
 * listing shipped or evaluated orders in a ListView. Start logs in either by raising CustomLogin
 * for the host to handle or by calling AutoLogin.DoLogin on a BackgroundWorker. On success it
 * gives the login result to AutoDeliver, subscribes to its order events and starts a repeating
 * timer. Each tick passes the keyword to AutoDeliver.DeliverAll and then evaluates pending orders,
 * with a lock that keeps ticks from overlapping. UI updates go through Invoke because the timer's
 * Elapsed handler runs off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using Model = ElneVel.Model;
using MsnNotify;
using Core;
using BLL = ElneVel.BLL;

namespace ElneVel.Common
{
    public class DeliverClient
    {
        private BackgroundWorker worker;
        private System.Timers.Timer timer;
        /// <summary>
        /// Set true only after a successful login; once true, Start skips logging in and only
        /// restarts the timer.
        /// </summary>
        private bool isOnline = false;
        /// <summary>
        /// Tracks whether the timer was started; Stop does nothing while this is false.
        /// </summary>
        private bool isRunning = false;
        /// <summary>
        /// Defaults to true, which makes Start use the CustomLogin event; false makes it log in
        /// through AutoLogin.DoLogin on a background thread.
        /// </summary>
        private bool _isCustomerLogin = true;

        public bool IsCustomerLogin
        {
            get { return _isCustomerLogin; }
            set { _isCustomerLogin = value; }
        }
        /// <summary>
        /// Must be set before Start: Refresh supplies the tick interval in seconds and PingJia is
        /// passed to every evaluation.
        /// </summary>
        private Model.Users _user;

        public Model.Users CurrentUser
        {
            get { return _user; }
            set { _user = value; }
        }
        private AutoLogin _login;

        public AutoLogin AutoLogin
        {
            get { return _login; }
            set { _login = value; }
        }
        private AutoDeliver _deliver;

        public AutoDeliver AutoDeliver
        {
            get { return _deliver; }
            set { _deliver = value; }
        }
        private ListView _listView;

        public ListView ListControl
        {
            get { return _listView; }
            set { _listView = value; }
        }
        private RichTextBox _rtbLog;

        public RichTextBox RtbLog
        {
            get { return _rtbLog; }
            set { _rtbLog = value; }
        }
        private string _tag;

        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        private string _keyword;

        public string KeyWord
        {
            get { return _keyword; }
            set { _keyword = value; }
        }

        public bool IsRunning
        {
            get { return isRunning; }
        }

        public bool IsOnline
        {
            get { return isOnline; }
        }

        /// <summary>
        /// listView and rtbLog must not be null, since the constructor configures both at once; the
        /// timer interval is left for Start to set.
        /// </summary>
        public DeliverClient(ListView listView, RichTextBox rtbLog,string Keyword)
        {
            ListControl = listView;
            RtbLog = rtbLog;
            RtbLog.ForeColor = System.Drawing.Color.Green;
            KeyWord = Keyword;

            System.Windows.Forms.ImageList imgList = new ImageList();
            // A 1x20 image list gives each row a 20-pixel height in Details view without showing
            // visible icons.
            imgList.ImageSize = new System.Drawing.Size(1, 20);
            ListControl.SmallImageList = imgList;


            // Column order matches the subitem order in AddOrderToList: goods name, address,
            // price, count, total, buyer message, status.
            ListControl.Columns.Add("产品名称", 150, HorizontalAlignment.Left);
            ListControl.Columns.Add("收货地址", 190, HorizontalAlignment.Left);
            ListControl.Columns.Add("单价", 50, HorizontalAlignment.Left);
            ListControl.Columns.Add("所购数目", 80, HorizontalAlignment.Left);
            ListControl.Columns.Add("总价", 80, HorizontalAlignment.Center);
            ListControl.Columns.Add("附言", 150, HorizontalAlignment.Left);
            ListControl.Columns.Add("发货状态", 150, HorizontalAlignment.Center);
            ListControl.View = System.Windows.Forms.View.Details;
            ListControl.GridLines = true;
            ListControl.FullRowSelect = true;

            timer = new System.Timers.Timer();
            timer.AutoReset = true;
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
        }


        public event EventHandler StatusChanged;
        protected void OnStatusChanged(EventArgs e)
        {
            if (StatusChanged != null)
                StatusChanged(this, e);
        }

        public delegate void CustomLoginEventHandler(object sender, CustomLoginEventArgs e);
        public event CustomLoginEventHandler CustomLogin;
        protected void OnCustomLogin(CustomLoginEventArgs e)
        {
            if (CustomLogin != null)
                CustomLogin(this, e);
        }

        public void Start()
        {
            // Refresh is in seconds and defaults to 60; a Refresh of 30 gives 30000 ms. It is read
            // on every Start, so a changed setting applies the next time Start runs.
            timer.Interval = 1000 * (CurrentUser.Refresh.HasValue ? CurrentUser.Refresh.Value : 60);
            if (isOnline)
            {
                timer.Start();
                isRunning = true;
                Log("已启动定时任务");
                OnStatusChanged(EventArgs.Empty);
            }
            else
            {
                // The CustomLogin handlers run synchronously, so Start knows the outcome as soon
                // as OnCustomLogin returns.
                if (IsCustomerLogin)
                {
                    LoginResult login = new LoginResult();
                    CustomLoginEventArgs e = new CustomLoginEventArgs(AutoLogin, login);
                    OnCustomLogin(e);
                    // A handler that leaves Result null or unsuccessful counts as a failure, and
                    // the reason is logged only when a message is present.
                    if (e.Result != null && e.Result.Success)
                    {
                        Log("登录成功！");
                        isOnline = true;
                        AutoDeliver.LoginResult = e.Result;
                        AutoDeliver.OrdersGetCompleted += new Core.AutoDeliver.OrdersGetCompletedEventHandler(AutoDeliver_OrdersGetCompleted);
                        AutoDeliver.Delivering += new AutoDeliver.DeliveringEventHandler(AutoDeliver_Delivering);
                        AutoDeliver.Delivered += new AutoDeliver.DeliveredEventHandler(AutoDeliver_Delivered);
                        timer.Start();
                        isRunning = true;
                        Log("已启动定时任务");
                        OnStatusChanged(EventArgs.Empty);
                    }
                    else
                    {
                        isOnline = false;
                        isRunning = false;
                        OnStatusChanged(EventArgs.Empty);
                        if (e.Result != null && !string.IsNullOrEmpty(e.Result.Message))
                            Log("登录失败：{0}", e.Result.Message);
                    }
                }
                else
                {
                    //网站登录
                    Log("正在登录{0}后台…", Tag);
                    // DoLogin runs on a worker thread, so Start returns at once and the outcome is
                    // reported later through the log and StatusChanged.
                    worker = new BackgroundWorker();
                    worker.DoWork += delegate(object sender, DoWorkEventArgs e)
                    {
                        LoginResult login = AutoLogin.DoLogin();
                        e.Result = login;
                    };
                    worker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
                    {
                        LoginResult login = e.Result as LoginResult;
                        // The success and failure branches repeat the custom-login branches above,
                        // so both paths leave the client in the same state.
                        if (login.Success)
                        {
                            Log("登录成功！");
                            isOnline = true;
                            AutoDeliver.LoginResult = login;
                            AutoDeliver.OrdersGetCompleted += new Core.AutoDeliver.OrdersGetCompletedEventHandler(AutoDeliver_OrdersGetCompleted);
                            AutoDeliver.Delivering += new AutoDeliver.DeliveringEventHandler(AutoDeliver_Delivering);
                            AutoDeliver.Delivered += new AutoDeliver.DeliveredEventHandler(AutoDeliver_Delivered);
                            timer.Start();
                            isRunning = true;
                            Log("已启动定时任务");
                            OnStatusChanged(EventArgs.Empty);
                        }
                        else
                        {
                            isOnline = false;
                            isRunning = false;
                            OnStatusChanged(EventArgs.Empty);
                            Log("登录失败：{0}", login.Message);
                        }
                    };
                    worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Only the timer is stopped; isOnline stays true, so a later Start restarts ticking
        /// without logging in again.
        /// </summary>
        public void Stop()
        {
            if (isRunning)
            {
                timer.Stop();
                isRunning = false;
                OnStatusChanged(EventArgs.Empty);
                Log("已停止定时任务");
            }
        }

        /// <summary>
        /// Guards timer_Elapsed so only one tick does work at a time.
        /// </summary>
        private object elapsedLock = new object();
        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // TryEnter with no timeout drops a tick that arrives while the previous one is still
            // shipping, rather than queueing it behind the lock.
            if (!Monitor.TryEnter(elapsedLock))
                return; //上次任务尚未执行完毕
            try
            {
                // Shipping runs before evaluation, both on the timer's thread.
                Log("正在检测待发货订单…");
                AutoDeliver.DeliverAll(KeyWord);
                Log("正在检测待评价…");
                EvaluateAll();
                Log("本次务执行完毕。");
            }
            finally
            {
                // Released in finally so an exception inside a tick does not leave the lock held,
                // which would make every later tick return early.
                Monitor.Exit(elapsedLock);
            }
        }

        void AutoDeliver_OrdersGetCompleted(object sender, OrdersGetCompletedEventArgs e)
        {
            if (e.Success)
            {
                Log(string.Format("共有{0}笔未发货订单", e.Orders.Count));
            }
            else
            {
                Log(e.Message);
            }
            // Holds the thread that raised the event for 100 ms before control returns to
            // AutoDeliver.
            Thread.Sleep(100);
        }

        void AutoDeliver_Delivering(object sender, DeliveringEventArgs e)
        {
            Log(string.Format("当前发货订单：{0}({1})，下单日期：{2}", e.Order.BuyerRealName, e.Order.GoodsName, e.Order.TradeDate));
            Thread.Sleep(100);

        }

        /// <summary>
        /// Every delivery result is logged and listed whether it succeeded or not; only a
        /// successful one is saved as a recharge record.
        /// </summary>
        void AutoDeliver_Delivered(object sender, DeliveredEventArgs e)
        {
            Log(e.Message);
            AddOrderToList(e.Order, e.Message);
            try
            {
                //先从商品名称中得到编号
                if (e.Success)
                {
                    // Takes the digits inside the first full-width bracket pair: "Card【1024】"
                    // yields "1024", while "【A12】" does not match and nothing is saved.
                    Match m = Regex.Match(e.Order.GoodsName, "【(?<id>\\d+?)】", RegexOptions.IgnoreCase);
                    if (m != null && m.Success)
                    {
                        Log("正在保存订已发货订单…");
                        string busiIdStr = m.Groups["id"].Value;
                        // The buyer's message is used as the recharge account and the order count
                        // as the quantity.
                        SaveOrder(e.Order.BuyerLeave, busiIdStr, e.Order.Count);
                    }
                    else
                    {
                        Log("未能从商品名称中匹配出商家编码，因此未能保存发货订单。");
                    }
                }
            }
            catch (Exception ex)
            {
                Log("发货订单保存失败：{0}", ex.Message);
            }
            Thread.Sleep(100);
        }

        /// <summary>
        /// Runs deleg synchronously on the control's UI thread when called from another thread,
        /// otherwise calls it directly; args go to Control.Invoke, but the delegate takes no
        /// parameters.
        /// </summary>
        public void Invoke(Control control, MethodInvoker deleg, params object[] args)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(deleg, args);
                return;
            }
            deleg();
        }

        private void Log(string msg, params object[] parms)
        {
            // The timestamp prefix is added first and the whole line is then formatted, so {0} in
            // msg is filled from parms; with no parms the second Format is skipped and braces in
            // msg stay literal.
            string str = string.Format("{0}:{1}\r\n", DateTime.Now.ToString("yy-MM-dd HH:mm:ss"), msg);
            if (parms != null && parms.Length > 0)
            {
                str = string.Format(str, parms);
            }
            Invoke(RtbLog, delegate()
            {
                RtbLog.AppendText(str);
                RtbLog.ScrollToCaret();
            });
        }

        private void AddOrderToList(Order order, string status)
        {
            // The item is built on the calling thread; only the Items.Add call is sent to the UI
            // thread.
            ListViewItem item = new ListViewItem(order.GoodsName);
            item.SubItems.Add(order.DeliverAddress);

            item.SubItems.Add(order.Price);
            item.SubItems.Add(order.Count.ToString());
            item.SubItems.Add(order.Total);

            item.SubItems.Add(order.BuyerLeave);
            item.SubItems.Add(status);
            Invoke(ListControl, delegate()
            {
                ListControl.Items.Add(item);
            });
        }

        private void EvaluateAll()
        {
            string message = string.Empty;
            // On a null or empty list the message filled by GetEvaluateOrders is logged instead,
            // which can be an empty line with only a timestamp.
            List<Order> list = AutoDeliver.GetEvaluateOrders(ref message);
            if (list != null && list.Count > 0)
            {
                Log("共有{0}笔待评价的订单", list.Count);
                foreach (Order od in list)
                {
                    // Cleared for each order so every log line shows only that order's result.
                    message = string.Empty;
                    AutoDeliver.Evaluate(od, CurrentUser.PingJia, ref message);
                    Log("当前评价订单：{0}，{1}", od.GoodsName, message);
                    AddOrderToList(od, message);
                }
            }
            else
            {
                Log(message);
            }
        }

        /// <summary>
        /// 保存发货订单
        /// </summary>
        /// <param name="account">充值账号</param>
        /// <param name="busiIdStr">充值产品编号</param>
        /// <param name="numStr">充值产品数目</param>
        private void SaveOrder(string account, string busiIdStr, string numStr)
        {
            // If the lookup returns null or AgentPrice or Price has no value, the exception goes
            // to AutoDeliver_Delivered, which logs it.
            BLL.ProductGame pgbll = new BLL.ProductGame();
            Model.ProductGame pgmodel = pgbll.GetModelByBusiId(busiIdStr);
            string ServiceName = "";
            int Num = Convert.ToInt32(numStr);
            // The total uses the face price, not the agent price: 3 units at a face price of 10.00
            // give 30.00.
            decimal UnitPrice = pgmodel.AgentPrice.Value;
            decimal FacePrice = pgmodel.Price.Value;
            decimal TotalMoney = Num * FacePrice;
            DateTime SubmitTime = DateTime.Now;
            string RechargeType = Tag + "充值";
            int Statu = 0;
            string Remark = "";

            Model.RechargeGame model = new Model.RechargeGame();
            model.prodId = pgmodel.Id;
            model.Num = Num;
            model.UnitPrice = UnitPrice;
            model.FacePrice = FacePrice;
            model.TotalMoney = TotalMoney;
            model.ServiceName = ServiceName;
            model.Account = account;
            model.SubmitTime = SubmitTime;
            model.RechargeType = RechargeType;
            model.Statu = Statu;
            model.UID = Program.User.UID;
            model.Remark = Remark;
            BLL.RechargeGame bll = new BLL.RechargeGame();

            // A return greater than zero from Add counts as saved; only then is the shared
            // Program.log written, and the popup appears only when the user's Alarm equals 1.
            if (bll.Add(model) > 0)
            {
                string msgstr = RechargeType + "，提交成功：为" + account + ",充值：" + pgmodel.prodName + "！";
                Program.log.Operation = msgstr;
                BLL.Logs.Add(Program.log);
                if (Program.User.Alarm == 1)
                {
                    PopMsg(msgstr);
                }
            }
        }

        /// <summary>
        /// 气泡提醒
        /// </summary>
        /// <param name="Msg">提醒信息</param>
        private void PopMsg(string Msg)
        {
            // The sound loads and plays on its own thread so the caller is not held; the popup is
            // built on the UI thread through Invoke on RtbLog.
            Thread playThread = new Thread(new System.Threading.ThreadStart(ToPlay));//设置线程，播放器音乐
            playThread.Start();
            String strTitle = "新消息";
            Invoke(RtbLog, delegate()
            {
                TaskbarNotifier tn = new TaskbarNotifier();
                // Magenta is passed as the key colour for both the skin and close bitmaps.
                tn.SetBackgroundBitmap(Properties.Resources.skin, Color.Magenta);
                tn.SetCloseBitmap(Properties.Resources.close, Color.Magenta, new Point(127, 8));
                tn.TitleRectangle = new Rectangle(40, 9, 70, 25);
                tn.ContentRectangle = new Rectangle(8, 41, 133, 68);
                tn.ContentClick += new EventHandler(ContentClick);
                tn.Show(strTitle, Msg, 500, 3000, 500);
            });
        }
        /// <summary>
        /// 播放提示音
        /// </summary>
        private void ToPlay()
        {
            // msg.wav is expected in the application's startup folder.
            string filename = global::System.Windows.Forms.Application.StartupPath + "\\msg.wav";
            clsPlayWave.Play(filename);
            Thread.CurrentThread.Abort();
        }

        private void ContentClick(object obj, EventArgs e)
        {
        }
    }
}

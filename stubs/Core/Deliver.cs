// Stand-in for the shop platforms' client library (淘宝 / 拍拍 / 有啊 seller back ends),
// written for this project: delivers and rates the logged-in seller's orders in the stand-in shop (Shop.cs).
using System;
using System.Collections.Generic;

namespace Core
{
    public class AutoDeliver
    {
        public delegate void OrdersGetCompletedEventHandler(object sender, OrdersGetCompletedEventArgs e);
        public delegate void DeliveringEventHandler(object sender, DeliveringEventArgs e);
        public delegate void DeliveredEventHandler(object sender, DeliveredEventArgs e);

        public event OrdersGetCompletedEventHandler OrdersGetCompleted;
        public event DeliveringEventHandler Delivering;
        public event DeliveredEventHandler Delivered;

        public LoginResult LoginResult { get; set; }
        private readonly object running = new object();

        // 已登录的卖家及其数据；未登录或读不到文件时返回 null 并给出 message
        private Shop.Data Open(out string seller, out string message)
        {
            seller = LoginResult != null && LoginResult.Success ? LoginResult.Account : null;
            message = "尚未登录店铺后台";
            return string.IsNullOrEmpty(seller) ? null : Shop.Load(out message);
        }

        // 取已付款订单，发出标题含关键字的订单（关键字为空时全部发出）
        public void DeliverAll(string keyword)
        {
            lock (running) DeliverPaid(keyword); // 定时器的两次触发不会重复发货
        }

        private void DeliverPaid(string keyword)
        {
            string seller, msg;
            Shop.Data data = Open(out seller, out msg);
            List<Order> paid = data == null ? new List<Order>()
                : data.Orders.FindAll(o => o.Seller == seller && o.Status == "paid");
            if (OrdersGetCompleted != null)
                OrdersGetCompleted(this, new OrdersGetCompletedEventArgs(data != null, paid,
                    data == null ? "获取订单失败：" + msg : "共有" + paid.Count + "笔未发货订单"));
            foreach (Order o in paid)
            {
                if (!string.IsNullOrEmpty(keyword) && (o.GoodsName ?? "").IndexOf(keyword, StringComparison.Ordinal) < 0)
                    continue;
                if (Delivering != null) Delivering(this, new DeliveringEventArgs(o));
                bool ok = true;
                o.Status = "delivered";
                try { Shop.Save(o); msg = "订单" + o.Id + "发货成功"; }
                catch (Exception ex) { o.Status = "paid"; ok = false; msg = "订单" + o.Id + "发货失败：" + ex.Message; }
                if (Delivered != null) Delivered(this, new DeliveredEventArgs(o, ok, msg));
            }
        }

        public List<Order> GetEvaluateOrders(ref string message)
        {
            string seller, msg;
            Shop.Data data = Open(out seller, out msg);
            if (data == null) { message = msg; return new List<Order>(); }
            List<Order> list = data.Orders.FindAll(o => o.Seller == seller && o.Status == "delivered");
            message = list.Count == 0 ? "暂无待评价的订单" : "共有" + list.Count + "笔待评价的订单";
            return list;
        }

        public bool Evaluate(Order order, string text, ref string message)
        {
            string seller, msg;
            Shop.Data data = Open(out seller, out msg);
            if (data == null) { message = msg; return false; }
            Order o = order == null ? null : data.Orders.Find(x => x.Id == order.Id && x.Seller == seller);
            if (o == null) { message = "找不到该订单"; return false; }
            if (o.Status != "delivered") { message = o.Status == "rated" ? "该订单已评价" : "该订单尚未发货"; return false; }
            o.Status = "rated";
            o.EvaluateText = text ?? "";
            try { Shop.Save(o); }
            catch (Exception ex) { message = "评价失败：" + ex.Message; return false; }
            order.Status = o.Status; order.EvaluateText = o.EvaluateText;
            message = "评价成功";
            return true;
        }
    }

    public class OrdersGetCompletedEventArgs : EventArgs
    {
        public bool Success { get; private set; }
        public List<Order> Orders { get; private set; }
        public string Message { get; private set; }
        public OrdersGetCompletedEventArgs(bool success, List<Order> orders, string message)
        { Success = success; Orders = orders; Message = message; }
    }

    public class DeliveringEventArgs : EventArgs
    {
        public Order Order { get; private set; }
        public DeliveringEventArgs(Order order) { Order = order; }
    }

    public class DeliveredEventArgs : EventArgs
    {
        public Order Order { get; private set; }
        public bool Success { get; private set; }
        public string Message { get; private set; }
        public DeliveredEventArgs(Order order, bool success, string message)
        { Order = order; Success = success; Message = message; }
    }
}

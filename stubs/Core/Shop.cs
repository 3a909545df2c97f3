// Stand-in for the shop platforms' client library (淘宝 / 拍拍 / 有啊 seller back ends),
// written for this project: the stand-in shop keeps its sellers and orders in one UTF-8 text file
// that a tester edits by hand. Blank lines and lines starting with # are skipped; fields are split by |.
//   [sellers]
//   账号|密码
//   [orders]
//   编号|卖家账号|商品名称|收货地址|单价|数目|总价|买家留言(充值账号)|买家姓名|下单日期|状态|评价
// 状态: paid (待发货) / delivered (待评价) / rated (已评价); 评价 may be left out. Order ids are unique.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Core
{
    public static class Shop
    {
        private static readonly object sync = new object();

        /// <summary>数据文件，默认为程序目录下的 shop.txt</summary>
        public static string DataFile { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "shop.txt");

        internal class Data
        {
            public Dictionary<string, string> Sellers = new Dictionary<string, string>();
            public List<Order> Orders = new List<Order>();
        }

        internal static Data Load(out string message)
        {
            message = null;
            Data d = new Data();
            try
            {
                lock (sync)
                    Walk(File.ReadAllLines(DataFile, Encoding.UTF8), delegate(int i, string section, string[] f)
                    {
                        if (section == "[sellers]" && f.Length >= 2 && !d.Sellers.ContainsKey(f[0]))
                            d.Sellers.Add(f[0], f[1]);
                        Order o = section == "[orders]" ? Parse(f) : null;
                        if (o != null) d.Orders.Add(o);
                    });
            }
            catch (Exception ex)
            {
                message = "无法读取店铺数据文件 " + DataFile + "：" + ex.Message;
                return null;
            }
            return d;
        }

        // 写回一个订单：只替换同编号的行，其余行原样保留
        internal static void Save(Order order)
        {
            lock (sync)
            {
                string[] lines = File.ReadAllLines(DataFile, Encoding.UTF8);
                Walk(lines, delegate(int i, string section, string[] f)
                {
                    Order o = section == "[orders]" ? Parse(f) : null;
                    if (o != null && o.Id == order.Id) lines[i] = Format(order);
                });
                File.WriteAllLines(DataFile, lines, new UTF8Encoding(false));
            }
        }

        private static void Walk(string[] lines, Action<int, string, string[]> each)
        {
            string section = "";
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                if (line.StartsWith("[")) { section = line.ToLowerInvariant(); continue; }
                string[] f = line.Split('|');
                for (int j = 0; j < f.Length; j++) f[j] = f[j].Trim();
                each(i, section, f);
            }
        }

        private static Order Parse(string[] f)
        {
            if (f.Length < 11 || f[0].Length == 0) return null;
            return new Order
            {
                Id = f[0], Seller = f[1], GoodsName = f[2], DeliverAddress = f[3], Price = f[4], Count = f[5],
                Total = f[6], BuyerLeave = f[7], BuyerRealName = f[8], TradeDate = f[9],
                Status = f[10].ToLowerInvariant(), EvaluateText = f.Length > 11 ? string.Join("|", f, 11, f.Length - 11) : ""
            };
        }

        private static string Format(Order o)
        {
            string[] f = { o.Id, o.Seller, o.GoodsName, o.DeliverAddress, o.Price, o.Count, o.Total,
                o.BuyerLeave, o.BuyerRealName, o.TradeDate, o.Status, o.EvaluateText };
            for (int i = 0; i < f.Length; i++)
                f[i] = (f[i] ?? "").Replace("|", "｜").Replace("\r", " ").Replace("\n", " ");
            return string.Join("|", f);
        }
    }

    public class Order
    {
        public string Id { get; set; }
        public string Seller { get; set; }
        public string GoodsName { get; set; }
        public string DeliverAddress { get; set; }
        public string Price { get; set; }
        public string Count { get; set; }
        public string Total { get; set; }
        public string BuyerLeave { get; set; } // 买家留言：要充值的游戏账号
        public string BuyerRealName { get; set; }
        public string TradeDate { get; set; }
        public string Status { get; set; } // paid / delivered / rated
        public string EvaluateText { get; set; }
    }
}

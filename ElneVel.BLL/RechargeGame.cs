/*
 * Business layer for game recharge records: Add hands the model to the data-access RechargeGame
 * class and returns whatever that class returns, unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ElneVel.Model;
namespace ElneVel.BLL
{
	/// <summary>
	/// RechargeGame 游戏充值记录
	/// </summary>
	public partial class RechargeGame
	{
		private readonly ElneVel.DAL.RechargeGame dal=new ElneVel.DAL.RechargeGame();
		public RechargeGame()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(ElneVel.Model.RechargeGame model)
		{
			return dal.Add(model);
		}

		#endregion  BasicMethod
	}
}

using System.Linq.Expressions;
using OBVOTIX.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.WebSockets;
namespace GALROTRO.Business
{
    public class BLL_PERSONEL : BllBaseAbstract<TBL_PERSONEL>
    {
		/// <summary>
		/// A personelID of 0 or less means all staff. A null or empty aranan disables the
		/// PERSONEL_UNVAN filter.
		/// </summary>
		public List<TBL_PERSONEL> PersonelGetir(int personelID, string aranan)
		{
			return GetAll(
				a =>
				(personelID > 0 ? a.ID == personelID : true)
				&&
				(!string.IsNullOrEmpty(aranan) ? a.PERSONEL_UNVAN.Contains(aranan) : true)
				).ToList();
		}
		/// <summary>
		/// Yeni personel ekleme,Personel güncelleme
		/// </summary>
		public void PersonelEkleGuncelle(TBL_PERSONEL personel)
		{
			// A positive ID means the row exists, so it is updated. Otherwise it is inserted.
			if (personel.ID > 0) Update(personel); else Add(personel);
		}
		/// <summary>
		/// <para>id parametresi ile personeli siler</para>
		/// </summary>
		public void PersonelSil(int personelID)
		{
			// An unknown ID is ignored without error.
			TBL_PERSONEL silPersonel = GetAll(a => a.ID == personelID).FirstOrDefault();
			if (silPersonel != null)
			{
				Delete(silPersonel);
			}
		}
		/// <summary>
		/// Özel Pos için websocket araçlarıyla ilgili işlemleri içerir
		/// </summary>
		#region Websocket işlemleri

		/// <summary>
		/// Websocket üzerinden giriş yapmış ve aktif olmuş personellerin listesini tutar
		/// </summary>
		public static List<TBL_PERSONEL> wsOnlinePersoneller = new List<TBL_PERSONEL>();
		#endregion
	}
}

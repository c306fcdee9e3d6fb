/*
 * Adds a private list of L_CAPIWHOUSE items to the partial BLL_REST_SERVIS class, which every
 * other part of that class can use.
 */
using MELVEREX;
using MELVEREX.Model;
using System.Collections.Generic;
using EntityFramework.Utilities;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using System.Transactions;
using System.Data.SqlClient;
using System.Net.Http;
using OBREVIK.Templates;

namespace OBREVIK
{
	public partial class BLL_REST_SERVIS
	{
		/// <summary>
		/// This field has no initializer, so it stays null until some code assigns a list to it.
		/// </summary>
		List<L_CAPIWHOUSE> depoListesi;
	}
}

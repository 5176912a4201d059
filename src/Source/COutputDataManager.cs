/*
 * Computes and caches a list of disposal sites, each with a distance, a direction, a transport
 * cost and a total, for one job site. A caller first prepares one of two cost modes: Preparation
 * for the rate-table mode, or SPPreparation plus SetSPTanka for the package mode. It then sets the
 * job site coordinates and calls GetCalcResultList. The currently selected site list, the last
 * coordinates used and a list-changed flag decide whether the cached result rows are recalculated
 * in place or rebuilt from scratch. CalcDistance stores the X/Y offsets that CalcDirection reads,
 * so the two run in that order for each site.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using zenvoVik.Data;
using zenvoVik.Header;
using static zenvoVik.Header.ComboBoxEnum;
using static zenvoVik.Header.DumpTruckEnum;
using zenvoVik.Library_Quasatia.BCD;
using zenvoVik.Library_Quasatia.LMath;

namespace zenvoVik.Source
{
	/// <summary>
	/// 出力データ制御クラス
	/// </summary>
	class COutputDataManager
	{
		//計算モード列挙体
		public enum TCalcMode
		{
			cmBugakari,
			cmSekouPackage
		}

		//並び替えモード列挙体
		public enum TSortMode
		{
			smSum,
			smDistance
		}

		/// <summary>
		/// The cached result rows. They are reused between calls when neither the coordinates nor
		/// the selected site list have changed.
		/// </summary>
		private CDisplayCalcResultList DisplayCalcResultList_;

		private CBugakariList BugakariList_;
		private CJobSiteCoordinatesData JobSiteCoordinatesData_;
		private CDistrictUnitPrice DistrictUnitPrice_;

		private CSyobunjoList SyobunjoListTekkin_;
		private CSyobunjoList SyobunjoListMukin_;
		private CSyobunjoList SyobunjoListAscon_;

		private CSekouPackageData SekouPackageData_;

		//使用する処分場リスト
		private CSyobunjoList UseSyobunjoList_;

		//訂正値
		private double Revision_;

		//端数処理
		private int Rounding_;

		//何円単位か
		private int PerUnit_;

		//X座標と処分場の距離
		private double XDistance_;

		//Y座標と処分場の距離
		private double YDistance_;

		//DT単価
		private int DTTanka_;

		/// <summary>
		/// Kept as strings so that they compare against JobSiteCoordinatesData_ text; the "0.0"
		/// start values force a rebuild unless the first coordinates give the same text.
		/// </summary>
		private string LastTimeCalcX_;
		private string LastTimeCalcY_;

		private TCalcMode CalcMode_;
		private TSortMode SortMode_;

		// T1 〜 T3データ
		private Json.T1 _t1;
		private Json.T2 _t2;
		private Json.T3 _t3;
		// 処分場リスト変更有無を示す
		private bool _SyobunjoListChange;

		//*********************************
		//コンストラクタ
		//*********************************
		public COutputDataManager()
		{
			DisplayCalcResultList_ = new CDisplayCalcResultList();

			DistrictUnitPrice_ = new CDistrictUnitPrice();

			BugakariList_ = new CBugakariList();

			JobSiteCoordinatesData_ = new CJobSiteCoordinatesData();

			SyobunjoListTekkin_ = new CSyobunjoList(TSPSyobunHimoku.spshTekkin);
			SyobunjoListMukin_ = new CSyobunjoList(TSPSyobunHimoku.spshMukin);
			SyobunjoListAscon_ = new CSyobunjoList(TSPSyobunHimoku.spshAscon);

			SekouPackageData_ = new CSekouPackageData();

			UseSyobunjoList_ = null;

			Revision_ = 0;

			Rounding_ = 0;

			PerUnit_ = 0;

			XDistance_ = 0;

			YDistance_ = 0;

			DTTanka_ = 0;

			LastTimeCalcX_ = "0.0";

			LastTimeCalcY_ = "0.0";

			CalcMode_ = TCalcMode.cmSekouPackage;

			SortMode_ = TSortMode.smDistance;


			// T1 〜 T3データ読み込み
			string filedir = Path.Combine(Common.CurrentDirectory, @"dat\");
			// Each table is loaded once here from dat\DSPT1 to dat\DSPT3. T2 and T3 are later
			// handed to the package data by the list overload of SPPreparation, and T1 feeds the
			// combo box.
			_t1 = new Json.T1();
			string filename = Path.Combine(filedir, "DSPT1");
			_t1.Load(filename);

			_t2 = new Json.T2();
			filename = Path.Combine(filedir, "DSPT2");
			_t2.Load(filename);

			_t3 = new Json.T3();
			filename = Path.Combine(filedir, "DSPT3");
			_t3.Load(filename);

		}
		//*******************************
		//デストラクタ
		//*******************************
		~COutputDataManager()
		{

		}
		//*******************************
		//ソートモードを設定
		//*******************************
		public void SetSortMode(TSortMode sort_mode)
		{
			SortMode_ = sort_mode;
		}

		//*******************************
		//ソート方式を取得
		//*******************************
		public TSortMode GetSortMode()
		{
			return SortMode_;
		}

		//*******************************
		//使用する処分場リストを設定
		//*******************************
		public void SetUseSyobunjoList(TSyobunHimoku syobun_himoku)
		{
			switch (syobun_himoku)
			{
				case TSyobunHimoku.shTekkin:
					// The change flag is computed before UseSyobunjoList_ is replaced, because it
					// compares the old selection with the new one.
					SetSyobunjoListChange(ref SyobunjoListTekkin_);
					UseSyobunjoList_ = SyobunjoListTekkin_;
					break;
				case TSyobunHimoku.shMukin:
					SetSyobunjoListChange(ref SyobunjoListMukin_);
					UseSyobunjoList_ = SyobunjoListMukin_;
					break;
				case TSyobunHimoku.shAscon:
					SetSyobunjoListChange(ref SyobunjoListAscon_);
					UseSyobunjoList_ = SyobunjoListAscon_;
					break;
				default:
					UseSyobunjoList_ = null;
					break;
			}

			// Resets the chosen list's cursor to its first site.
			UseSyobunjoList_.SetBegin();
		}
		//***********************************
		//処分場リスト変更の有無を取得
		//***********************************
		private void SetSyobunjoListChange(ref CSyobunjoList cSyobunjoList)
        {
			// On the first selection there is no previous list, so the flag keeps its last value,
			// false for a new object.
			if (UseSyobunjoList_ == null)
            {
				return;
            }
			if (UseSyobunjoList_ != cSyobunjoList)
            {
				_SyobunjoListChange = true;
            }
            else
            {
				_SyobunjoListChange = false;
			}
		}

		//***********************************
		//計算に必要なデータを一度だけ用意
		//***********************************
		public void Preparation
		(
			int area_index,
			bool did,
			TSyobunHimoku syobun_himoku,
			TUnpanSyubetsu unpan_syubetsu
		)
		{
			// Order matters: the rate, revision, rounding and unit are all keyed by the same
			// material and transport type, and the list switch comes last so that the change flag
			// sees the old list.
			CalcMode_ = TCalcMode.cmBugakari;

			DTTanka_ = DistrictUnitPrice_.GetDTTanka(area_index, syobun_himoku, unpan_syubetsu);

			BugakariList_.SetPos(did, syobun_himoku, unpan_syubetsu);

			SetRevision(syobun_himoku, unpan_syubetsu);

			SetRounding(syobun_himoku, unpan_syubetsu);

			SetPerUnit(syobun_himoku, unpan_syubetsu);

			SetUseSyobunjoList(syobun_himoku);
		}

		//***********************************
		//計算に必要なデータを一度だけ用意(リスト)
		//***********************************
		public void SPPreparation(List<T1> jokenList)
		{
			// Only this overload passes the T2/T3 tables to the package data; the string overloads
			// set conditions only.
			CalcMode_ = TCalcMode.cmSekouPackage;
			SekouPackageData_.SetParameter(jokenList);
			SekouPackageData_.dataT2List = _t2.dataList;
			SekouPackageData_.dataT3List = _t3.dataList;
		}

		//***********************************
		//計算に必要なデータを一度だけ用意(条件2つ)
		//***********************************
		public void SPPreparation(string condition1, string condition2)
		{
			CalcMode_ = TCalcMode.cmSekouPackage;
			SekouPackageData_.SetParameter(condition1, condition2);
		}

		public void SPPreparation(string condition1, string condition2, string condition3)
		{
			CalcMode_ = TCalcMode.cmSekouPackage;
			SekouPackageData_.SetParameter(condition1, condition2, condition3);
		}

		public void SPPreparation(string condition1, string condition2, string condition3, string condition4)
        {
			CalcMode_ = TCalcMode.cmSekouPackage;
			SekouPackageData_.SetParameter(condition1, condition2, condition3, condition4);
		}

		//***********************************
		//施工パッケージ単価をセット
		//***********************************
		public void SetSPTanka(int area_index)
		{
			// The truck index comes from the package parameters, so SPPreparation must run first;
			// the truck rate stored is the DT rate plus the tyre cost for that truck.
			TDumpTruck dt_index = SekouPackageData_.GetDTTankaIndex();
			SekouPackageData_.SetDTTanka
			(
				DistrictUnitPrice_.GetDTKyoyobi(dt_index) +
				DistrictUnitPrice_.GetTire(dt_index)
			);

			SekouPackageData_.SetDriver
			(
				DistrictUnitPrice_.GetDriver()
			);

			SekouPackageData_.SetKeiyu
			(
				DistrictUnitPrice_.GetKeiyu(area_index)
			);
		}

		//***********************************
		//ワールド座標をセット
		//***********************************
		public void SetJobSiteCoordinates(double w_la, double w_lo, double w_x, double w_y)
		{
			// Stored through ToString, so later comparisons in CreateCalcResultList are textual:
			// 100 and 100.0 both become "100".
			JobSiteCoordinatesData_.SetWorldLatitude(w_la.ToString());
			JobSiteCoordinatesData_.SetWorldLongtude(w_lo.ToString());
			JobSiteCoordinatesData_.SetWorldX(w_x.ToString());
			JobSiteCoordinatesData_.SetWorldY(w_y.ToString());
		}

		//****************************
		//計算結果リストを取得
		//****************************
		public CDisplayCalcResultList GetCalcResultList()
		{
			CreateCalcResultList();

			return DisplayCalcResultList_;
		}
		//*******************************
		//初期化
		//*******************************
		private void Init()
		{
			
		}

		//***********************************
		//距離を計算(km)
		//***********************************
		private double CalcDistance()
		{
			CSyobunjoData data;
			// Uses the list's current item, so the caller positions the cursor. The offsets saved
			// here are reused by CalcDirection.
			data = UseSyobunjoList_.GetItem();

			double x = double.Parse(JobSiteCoordinatesData_.GetWorldX());
			double y = double.Parse(JobSiteCoordinatesData_.GetWorldY());

			double syo_x = data.GetCoordX();
			double syo_y = data.GetCoordY();

			XDistance_ = x - syo_x;
			YDistance_ = y - syo_y;

			// The coordinates are treated as metres, so dividing by 1000 and rounding to one
			// decimal gives km: offsets of 3000 and 4000 give 5000 / 1000 = 5.0.
			return LMath.Round(Math.Sqrt(Math.Pow(XDistance_, 2) + Math.Pow(YDistance_, 2)) / 1000, 1);
		}

		//***********************************
		//方格を計算
		//***********************************
		private string CalcDirection()
		{
			double[] dir_num = new double[] { 0, 11.25, 33.75, 56.25, 78.75, 101.25, 123.75, 146.25, 168.75 };

			string[] minus_dir = new string[] { "西", "西南西", "南西", "南南西", "南", "南南東", "南東", "東南東", "東" };
			string[] plus_dir = new string[] { "西", "西北西", "北西", "北北西", "北", "北北東", "北東", "東北東", "東" };

			// Atan2(X offset, Y offset) gives degrees in the range -180 to 180. A negative angle
			// selects plus_dir by its absolute value, and any other angle selects minus_dir.
			double atan = LMath.Degrees(Math.Atan2(XDistance_, YDistance_));

			string ret;

			int i = 0;
			if (atan < 0)
			{
				atan = Math.Abs(atan);
				// The index stops at the first boundary not exceeded, then steps back one. For 90:
				// 90 > 78.75 but not > 101.25, so i=5 becomes 4. For 5, i=1 becomes 0; for 0, i
				// stays 0; for 180, i=9 becomes 8.
				while (i < 9 && atan > dir_num[i])
				{
					i++;
				}
				if (i > 0)
				{
					i--;
				}
				ret = plus_dir[i];
			}
			else
			{
				while (i < 9 && atan > dir_num[i])
				{
					i++;
				}
				if (i > 0)
				{
					i--;
				}
				ret = minus_dir[i];
			}
			return ret;
		}

		//***********************************
		//訂正値をセット
		//***********************************
		private void SetRevision(TSyobunHimoku syobun_himoku, TUnpanSyubetsu unpan_syubetsu)
		{
			// Multiplier applied to the running time in CalcUnpanhi: 1.37 for this material, 1.0
			// for the asphalt/road-cutting pair, and 1.3 otherwise.
			if (syobun_himoku == TSyobunHimoku.shTekkin)
			{
				Revision_ = 1.37;
			}
			else if ((syobun_himoku == TSyobunHimoku.shAscon) && (unpan_syubetsu == TUnpanSyubetsu.usRomenSessaku))
			{
				Revision_ = 1.0;
			}
			else
			{
				Revision_ = 1.3;
			}
		}

		//***********************************
		//端数処理をセット
		//***********************************
		private void SetRounding(TSyobunHimoku syobun_himoku, TUnpanSyubetsu unpan_syubetsu)
		{
			// Rounding_ and PerUnit_ follow the same rule table: -1 and 10 for the listed truck
			// types, -2 and 100 for the rest. For any other material neither is assigned, so the
			// previous values remain.
			if (syobun_himoku == TSyobunHimoku.shTekkin ||
				syobun_himoku == TSyobunHimoku.shMukin)
			{
				if (unpan_syubetsu == TUnpanSyubetsu.us4tDT ||
					unpan_syubetsu == TUnpanSyubetsu.us2tDTKikai ||
					unpan_syubetsu == TUnpanSyubetsu.us2tDTJinrikiOrTyokusetsuKussaku)
				{
					Rounding_ = -1;
				}
				else
				{
					Rounding_ = -2;
				}
			}
			else if (syobun_himoku == TSyobunHimoku.shAscon)
			{
				if (unpan_syubetsu == TUnpanSyubetsu.us4tDT ||
					unpan_syubetsu == TUnpanSyubetsu.us2tDTKikai)
				{
					Rounding_ = -1;
				}
				else
				{
					Rounding_ = -2;
				}
			}
		}

		//***********************************
		//何円単位かをセット
		//***********************************
		private void SetPerUnit(TSyobunHimoku syobun_himoku, TUnpanSyubetsu unpan_syubetsu)
		{
			if (syobun_himoku == TSyobunHimoku.shTekkin ||
				syobun_himoku == TSyobunHimoku.shMukin)
			{
				if (unpan_syubetsu == TUnpanSyubetsu.us4tDT ||
					unpan_syubetsu == TUnpanSyubetsu.us2tDTKikai ||
					unpan_syubetsu == TUnpanSyubetsu.us2tDTJinrikiOrTyokusetsuKussaku)
				{
					PerUnit_ = 10;
				}
				else
				{
					PerUnit_ = 100;
				}
			}
			else if (syobun_himoku == TSyobunHimoku.shAscon)
			{
				if (unpan_syubetsu == TUnpanSyubetsu.us4tDT ||
					unpan_syubetsu == TUnpanSyubetsu.us2tDTKikai)
				{
					PerUnit_ = 10;
				}
				else
				{
					PerUnit_ = 100;
				}
			}
		}

		//***********************************
		//運搬費を計算
		//***********************************
		private int CalcUnpanhi(double distance)
		{
			double bugakari_time;
			bugakari_time = BugakariList_.GetDTRunningTime(distance);

			// 99999 from the rate table is treated as "no rate for this distance" and yields 0. A
			// zero cost later forces the row's sum to 0.
			if (bugakari_time == 99999)
			{
				return 0;
			}

			// The time is multiplied by Revision_, passed through a six-digit BCD value and
			// rounded to two decimals; for example 1.5 × 1.3 = 1.95.
			bugakari_time = LMath.Round(FMTBcd.FMTBcdCreate(bugakari_time * Revision_, 6), 2);

			//端数処理
			return (int)LMath.RoundUp((int)(bugakari_time * DTTanka_), Rounding_) / PerUnit_;
		}

		//***********************************
		//備考欄に表示させる文字をゲット
		//***********************************
		private string GetUnpanhiChangeLine(double distance)
		{
			return BugakariList_.GetUnpanhiChangeLine(distance);
		}

		//***********************************
		//施工パッケージの運搬費を計算
		//***********************************
		private int CalcSPUnpanhi(double distance)
		{
			return SekouPackageData_.GetUnpanhi(distance);
		}

		//***********************************
		//備考欄に表示させる文字をゲット
		//***********************************
		private string GetSPUnpanhiChangeLine(double distance)
		{
			return SekouPackageData_.GetUnpanhiChangeLine(distance);
		}
		//***********************************
		//計算結果リストを作成
		//***********************************
		private void CreateCalcResultList()
		{
			//使用する処分場が変更されたらtrue
			bool remake_flag = is_ResultListRemake(_SyobunjoListChange);

			//リストを先頭に戻す
			UseSyobunjoList_.SetBegin();

			double distance;

			//削除施工の座標または、使う処分場リストに変化が無いとき
			if (LastTimeCalcX_ == JobSiteCoordinatesData_.GetWorldX() &&
				LastTimeCalcY_ == JobSiteCoordinatesData_.GetWorldY() &&
				!remake_flag)
			{
				//既存の計算結果リストを再計算
				DisplayCalcResultList_.SetBegin();
				while (!DisplayCalcResultList_.IsEnd())
				{
					CDisplayCalcResultData data = DisplayCalcResultList_.GetItem();
					// Each cached row finds its site by coordinates. This relies on every row
					// existing in the current list, which is_ResultListRemake confirms whenever
					// the list was switched.
					CSyobunjoData syobun_data = UseSyobunjoList_.GetItem(data.GetCoordX(), data.GetCoordY());


					data.SetRank(0);

					data.SetSyobunhi(syobun_data.GetTanka());


					if (_SyobunjoListChange)
                    {
						// After a list switch, any hand-entered disposal fee is dropped so that
						// the fixed fee comes from the new site's rate.
						data.SetHandSyobunhi(0);
                    }
                    data.SetFixedSyobunhi();

					data.SetFixedDistance();

					distance = data.GetFixedDistance();

					if (CalcMode_ == TCalcMode.cmSekouPackage)
					{
						data.SetUnpanhi(CalcSPUnpanhi(distance));
						data.SetUnpanhiChangeLine(GetSPUnpanhiChangeLine(distance));
					}
					else
					{
						data.SetUnpanhi(CalcUnpanhi(distance));
						data.SetUnpanhiChangeLine(GetUnpanhiChangeLine(distance));
					}

					// A zero transport or disposal cost marks the row as having no valid total,
					// rather than showing a partial sum.
					if (data.GetUnpanhi() == 0 || data.GetFixedSyobunhi() == 0)
					{
						data.SetSum(0);
					}
					else
					{
						data.SetSum(data.GetUnpanhi() + data.GetFixedSyobunhi());
					}
					DisplayCalcResultList_.Next();
				}

			}
			//計算結果リストを作りなおす
			else
			{
				//計算結果リスト削除
				DisplayCalcResultList_.DeleteList();

				//処分場リスト分繰りかえす
				while (!UseSyobunjoList_.IsEnd())
				{
					//距離計算
					double dist;
					dist = CalcDistance();

					//60kmを超える場合は対象外
					if (dist > 60)
					{
						UseSyobunjoList_.Next();
						continue;
					}

					CSyobunjoData syobun_data = UseSyobunjoList_.GetItem();

					CDisplayCalcResultData data = new CDisplayCalcResultData();

					data.SetKikaku(syobun_data.GetKikaku());

					// The distance is computed again for the same site, with the same result. This
					// call also refreshes the offsets before CalcDirection.
					data.SetStraightDistance(CalcDistance());

					data.SetFixedDistance();

					data.SetDirection(CalcDirection());

					data.SetSyobunhi(syobun_data.GetTanka());

					data.SetFixedSyobunhi();

					data.SetTani(syobun_data.GetTani());

					data.SetRefMemo(syobun_data.GetRefMemo());

					distance = data.GetFixedDistance();

					if(CalcMode_ == TCalcMode.cmSekouPackage)
					{
						data.SetUnpanhi(CalcSPUnpanhi(distance));
						data.SetUnpanhiChangeLine(GetSPUnpanhiChangeLine(distance));
					}
					else
					{
						data.SetUnpanhi(CalcUnpanhi(distance));
						data.SetUnpanhiChangeLine(GetUnpanhiChangeLine(distance));
					}

					if (data.GetUnpanhi() == 0 || data.GetFixedSyobunhi() == 0)
					{
						data.SetSum(0);
					}
					else
					{
						data.SetSum(data.GetUnpanhi() + data.GetFixedSyobunhi());
					}

					// Saving the site's coordinates lets the in-place path and is_ResultListRemake
					// find this row's site again.
					data.SetCoordX(syobun_data.GetCoordX());

					data.SetCoordY(syobun_data.GetCoordY());
				
					DisplayCalcResultList_.Add(data);

					//次の処分場データへ
					UseSyobunjoList_.Next();
				}
			}

			//現在のXY座標を代入
			LastTimeCalcX_ = JobSiteCoordinatesData_.GetWorldX();
			// Recording these values makes the next call with the same coordinates take the
			// cheaper in-place path.
			LastTimeCalcY_ = JobSiteCoordinatesData_.GetWorldY();

			//合計額順に並び替え
			DisplayCalcResultList_.SortSum();

			// The list is always sorted by sum first; in distance mode a distance sort follows.
			if (GetSortMode() == TSortMode.smDistance)
			{
				//距離順に並び替え
				DisplayCalcResultList_.SortDistance();
			}
		}

		//***********************************
		//表示リストを作りなおす必要があるかチェック
		//***********************************
		private bool is_ResultListRemake(bool syobunHimoku_change)
		{
			//処分リストが変更されていない時は、リストの再作成は不要
			if (!syobunHimoku_change)
			{
				// When the list is unchanged, cached rows are kept as they are.
				return false;
			}

			bool check_result = false;

			//使用する処分場の先頭位置
			UseSyobunjoList_.SetBegin();

			//表示リストの先頭位置
			DisplayCalcResultList_.SetBegin();

			// 表示リストの全件リストチェック
			while (!DisplayCalcResultList_.IsEnd())
			{
				CDisplayCalcResultData data = DisplayCalcResultList_.GetItem();

				// 処分場の座標と表示リストの座標に相違があるのか検索する。
				CSyobunjoData syobun_data = UseSyobunjoList_.GetItem(data.GetCoordX(), data.GetCoordY());

				// 新規座標があれば、表示リストを作りなおし	
				if (syobun_data == null)
				{
					// One displayed site that is missing from the new list is enough to force a
					// full rebuild; otherwise the rows are recalculated in place.
					check_result = true;
					break;
				}
				// 新規座標なしなら、次のリスト確認
				DisplayCalcResultList_.Next();			
			}
			return check_result;
		}

        //***********************************
        //T1データをセット
        //***********************************
        public void setT1Combobox(ComboBox comboBox)
        {
            //重複を無くす
            var kindTypeName = from t1 in _t1.dataList
                               group t1 by t1.C_Name
                    into gt
                               select gt.Key;

            foreach (var name in kindTypeName)
            {
                comboBox.Items.Add(name);
            }
        }

        //***********************************
        //T1データを取得
        //***********************************
        public List<T1> getT1DataList()
        {
			// Returns the loaded list itself.
			return _t1.dataList;
		}
    }
}

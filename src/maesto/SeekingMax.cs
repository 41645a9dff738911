/*
 * Scans an ArrayList whose elements convert to double: SeekingMax and SeekingMin return the index
 * of the largest or smallest value, and AllSum returns the total. Each method reads X[0] first, so
 * an empty list throws.
 */
using System;
using System.Collections;

namespace maesto
{
	/// <summary>
	/// SeekingMax の概要の説明です。
	/// 最大点（山の頂点）の、配列の要素番号を求める
	/// </summary>
	class SeekingMax
	{
		private int point;

		/*** 変数 ***/
		public int maxPoint(ArrayList X)
		{
			int n = X.Count;		/*** Xの配列要素数のこと ***/

			/*** 初期値 ***/
			double max = Convert.ToDouble(X[0]);
		
			/*** 配列要素の全検索を行い、最大値を見つける ***/
			for(int i=0;i<n;++i)
			{
				try
				{
					// Using <= lets ties move point to the later index, so {3, 5, 5} gives 2; an
					// element that fails to convert is skipped by the catch.
					if(max<=Convert.ToDouble(X[i]))
					{
						max = Convert.ToDouble(X[i]);
						point = i;
					}
				}
				catch
				{
				}
			}

			return(point);
		}

	}





	/// <summary>
	/// AllSum の概要の説明です。
	/// 配列の合計値を求めるクラス
	/// </summary>
	class AllSum
	{
		private double sum;

		public double allsum(ArrayList X)
		{
			sum = Convert.ToDouble(X[0]);   //initial point

			// Starts at 1 because X[0] already seeds sum; elements that fail to convert add
			// nothing.
			for(int i=1;i<X.Count;++i){	
				try
				{
					sum = Convert.ToDouble(X[i])+sum;
				}
				catch
				{
				}
			}
			return (sum);
		}


	}






	/// <summary>
	/// SeekingMin の概要の説明です。
	/// 最小点の、配列の要素番号を求めるクラス
	/// </summary>
	class SeekingMin
	{
		private int point;

		/*** 変数 ***/
		public int minPoint(ArrayList X)
		{
			int n = X.Count;		/*** Xの配列要素数のこと ***/

			/*** 初期値 ***/
			double min = Convert.ToDouble(X[0]);
		
			/*** 配列要素の全検索を行い、最小値を見つける ***/
			for(int i=0;i<n;++i)
			{
				if(min>=Convert.ToDouble(X[i])){
					min = Convert.ToDouble(X[i]);
					point = i;
				}
			}

			return(point);

		}
	}
}

/*
 * Static battle-module helpers. They pick an enemy army for a given army, build 2D geometry and
 * curve points for projectiles and formations, shuffle, split and randomly group arrays, and
 * answer tower and dungeon progress questions from the configuration and player data pools on
 * GameMain.Instance. Nested classes add bit operations, a quadratic Bezier, scene loading and
 * bullet spawning, enum-attribute lookup, JSON parsing of soul placements, and factories that
 * build the state arrays for armies and single units. Most methods keep no state of their own;
 * they read the global singletons. Some of them (ReCenter, Seperate, SearchingEnemy's fallback)
 * sort the list they work on, and ReCenter and Seperate sort the caller's own list in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using com.lorlatra.battlemodule;
namespace com.lorlatra.battlemodule
{
  /// <summary>
  /// Stateless holder for static helpers and nested helper classes; nothing is created from it, and
  /// every member is reached through the class name.
  /// </summary>
  public class Util
  {

    #region ===================================================   New Code

        #region  ============================================       Model

        /// <summary>
        /// Maps a hero id to its unit-type config row in two lookups: the hero row first, then the
        /// unit-type row named by that hero's dogface field. First() throws
        /// InvalidOperationException if either lookup finds no row.
        /// </summary>
        public static ConfigBingZhongVo GetBingZhongVoByHeroId( int heroId )
        {
            var modelVo = GameMain.Instance.staticDataPool.configHeroPool._datapool.Where( t => t.id == heroId ).First();
      
      
            // dogface is a comma-separated list and only its first entry is used: for "12,7" the
            // unit-type id is 12. An empty or non-numeric first entry makes int.Parse throw
            // FormatException.
            int bingZhongId = int.Parse( modelVo.dogface.Split( new char[] { ',' })[0] );
      
            // Matches on bingzhong_Id, not on the row's own id, so the config table must carry
            // that column for every unit type a hero can name.
            var bingZhongVo =   GameMain.Instance.staticDataPool.configBingZhongPool._datapool.Where(t=>t.bingzhong_Id == bingZhongId).First();
            return bingZhongVo;
        }


        #endregion

        #region  ============================================         战斗相关


        ///  target 和 self 是否是在 radius 内


        public static bool InCircle(UnityEngine.Component target, UnityEngine.Component self, float radius)
        {
            if(target == null)
            {
                JNDebugger.Debugger.Log("this!");
            }     
      
            if(self == null)
            {
                JNDebugger.Debugger.Log("this 2!");
                
            }
            
            // Compares squared distance with radius squared to avoid a square root; the boundary
            // counts as inside. For positions 3 and 4 apart on two axes, the squared distance is
            // 25, so radius 5 returns true and radius 4.9 returns false.
            return  UnityEngine.Vector3.SqrMagnitude(target.transform.position - self.transform.position) <= radius*radius;
        }//S



/// <summary>
        /// 搜索 最佳敌人
        /// </summary>
        /// <param name="selfArmyControlV2"></param>
        /// <returns></returns>
        public static ArmyControlV2 SearchBestEnemy(ArmyControlV2 selfArmyControlV2)
        {
            // Treats sideType as 0 or 1 and uses 1 minus it, so an army on side 0 searches the
            // armies of sides[1] and an army on side 1 searches sides[0].
            var sideControl = ArmyManager.Current.sides[1-(int)selfArmyControlV2.armyData.sideType];

            // The search radius comes from the army's own searching_Area value. The candidates are
            // every army of the opposing side, and SearchingEnemy filters them.
            return SearchingEnemy(selfArmyControlV2, selfArmyControlV2.armyData.searching_Area, sideControl.allArmyList);
        }

        //公用方法
        private static ArmyControlV2 SearchingEnemy(ArmyControlV2 selfArmyControlV2, float searchArea, List<ArmyControlV2> searchEnemyArmyList)
        {
            // Picks a target army in two tiers. First it keeps armies that can be attacked, are
            // alive, still have units, are not isYinShen and not isFangZhu, and whose messCenter
            // lies within searchArea. Among those it takes the highest threat and breaks ties by
            // nearest distance. If none qualify, it falls back to the nearest army that merely
            // passes CanBeAttack, with no radius limit. It returns null when the list is empty or
            // nothing can be attacked.
            ArmyControlV2 rtnArmy = null;

            // A null or empty list logs and returns null before any filtering, so callers must
            // handle a null target.
            if (searchEnemyArmyList == null || searchEnemyArmyList.Count == 0)
            {
                JNDebugger.Debugger.Log("敌人都死光,还索个毛敌");
                return null;
            }

            //能被攻击攻击的
            var canBeAttacks = searchEnemyArmyList.Where(t => t.CanBeAttack(selfArmyControlV2)).ToList();


            //只寻找还可以被攻击的 且 没有隐身 且 没有驻防的 

            if (canBeAttacks==null || canBeAttacks.Count ==0)
                return null;



            // Every filter builds a new list, so the later sorts reorder only these copies and
            // never the side's allArmyList.
            var alive_notHides_NodefendArmylist = canBeAttacks.Where(t => { return t.isDead == false && t.nomalControlList.Count > 0 && t.isYinShen == false && t.isFangZhu == false; }).ToList();



            //在视野半径内的
            var sightRadius_alive_notHides_NodefendArmylist = alive_notHides_NodefendArmylist.Where(t => UnityEngine.Vector3.SqrMagnitude(t.messCenter - selfArmyControlV2.messCenter) <= searchArea * searchArea).ToList();


            // Only the in-radius candidates get threat ranking. The else branch ignores radius,
            // liveness and the isYinShen and isFangZhu flags.
            if (sightRadius_alive_notHides_NodefendArmylist != null && sightRadius_alive_notHides_NodefendArmylist.Count != 0)
            {

                //======================先凭借威胁度优先 然后最近距离优先

                sightRadius_alive_notHides_NodefendArmylist.Sort((a, b) =>
                {

                    // Comparing b against a sorts by threat in descending order, so index 0 holds
                    // the highest threat value as rated by this army's own threatMagr.
                    var athreatValue = selfArmyControlV2.threatMagr.Re_ArmyThereat(a);
                    var bthreatValue = selfArmyControlV2.threatMagr.Re_ArmyThereat(b);
                    return  (bthreatValue -athreatValue) ;

                });


                //威胁度最高的军队算到一个组里面
                int mostThreatValue = selfArmyControlV2.threatMagr.Re_ArmyThereat(sightRadius_alive_notHides_NodefendArmylist[0]);

                // Keeps every army that shares the top threat value. For threats 5, 5 and 3, two
                // armies remain and distance decides between them.
                var mayAttack_armys = sightRadius_alive_notHides_NodefendArmylist.Where(t=> selfArmyControlV2.threatMagr.Re_ArmyThereat(t) == mostThreatValue ).ToList();

                // Sorts the tied armies by squared distance between messCenter points in ascending
                // order, so index 0 is the nearest one.
                mayAttack_armys.Sort((a,b)=>{

                    var adis =  UnityEngine.Vector3.SqrMagnitude(a.messCenter - selfArmyControlV2.messCenter) ;
                    var bdis =  UnityEngine.Vector3.SqrMagnitude(b.messCenter - selfArmyControlV2.messCenter) ;
                    return (int)(adis - bdis);
                });

                rtnArmy = mayAttack_armys[0];

            }
            else
            {
                //在最近距离的范围内找敌人?

                canBeAttacks.Sort((a, b) =>
                {

                    // Fallback ranking: nearest by squared messCenter distance across all
                    // attackable armies, whatever their threat.
                    var adis = UnityEngine.Vector3.SqrMagnitude(a.messCenter - selfArmyControlV2.messCenter);
                    var bdis = UnityEngine.Vector3.SqrMagnitude(b.messCenter - selfArmyControlV2.messCenter);

                    return (int)(adis - bdis);

                });


                //======================凭借距离算出一个索敌的军队
                rtnArmy = canBeAttacks[0];

            }



            return rtnArmy;
        }//E


    #endregion

    #endregion



 #region ===================================================   common functions

   #region  ============================================         几何函数


    /// <summary>
    /// true : 如果c 在 start与 end的左侧
    /// </summary>
    /// <param name="start"></param>
    /// <param name="end"></param>
    /// <param name="c"></param>
    /// <returns></returns>
    public static bool isLeft(UnityEngine.Vector2 start, UnityEngine.Vector2 end, UnityEngine.Vector2 c)
    {
      // Sign of the 2D cross product of (end - start) and (c - start). A positive value means c
      // lies counter-clockwise of the directed line. Example: start (0,0), end (1,0), c (0,1)
      // gives 1*1 - 0*0 = 1, so true. Points on the line give 0 and return false.
      return (end.x - start.x) * (c.y - start.y) - (end.y - start.y) * (c.x - start.x) > 0;
    }

    /// <summary>
    /// Same signed cross product as isLeft. For a start-to-end line pointing toward +x, a positive
    /// result means c has a larger y than the line, that is, c lies above it.
    /// </summary>
    public static bool isAbove(UnityEngine.Vector2 start, UnityEngine.Vector2 end, UnityEngine.Vector2 c)
    {
      return (end.x - start.x) * (c.y - start.y) - (end.y - start.y) * (c.x - start.x) > 0;
    }

    

    #endregion  

    #region ============================================         数据错乱函数


   /**
    * 打乱 array
    */
   public static T[] ShuffleArray<T>( T[] array )
   {
     // Shuffles by giving each element a random int key and sorting the elements by those keys.
     // The sort works on the passed array in place, and the same array object is returned.
     int[] thArrayInt = new int[array.Length] ;
     var rm = new System.Random();
     for (int i = 0; i < thArrayInt.Length; i++)
     {
       thArrayInt[i] = rm.Next() ;
     }
     // Array.Sort(keys, items) reorders array to follow the sorted thArrayInt. Both arrays have
     // the same length, which the overload requires.
     Array.Sort(thArrayInt, array) ;
     return array;
   }

    #endregion

   #region ============================================      ASC码和数值转换

   /// <summary>
   /// ASCII转换
   ///   0 - > 97 = a
   ///   1 - > 98 = b
   ///   2 - > 99 = c
   ///   3 - > 100 = d
   /// </summary>
   /// <param name="num"></param>
   /// <returns></returns>
   public static string NumberToChar(int num)
   {
     // Adds the ASCII code of 'a', so 0 to 25 map to "a" to "z". Example: 2 + 97 = 99, which
     // decodes to "c".
     num = num + 97;
     ASCIIEncoding asciiEncoding = new ASCIIEncoding( ) ;
     byte[] btNumber = new byte[] { (byte)num } ;

     return asciiEncoding.GetString( btNumber ) ;

   }


   #endregion

   #region  ============================================         几何运算


   /// <summary>
   /// 计算贝塞尔中点坐标
   /// </summary>
   /// <param name="self"></param>
   /// <param name="enemy"></param>
   /// <returns></returns>
   public static UnityEngine.Vector3[] CalControlPoints( UnityEngine.Transform self, UnityEngine.Transform enemy )
   {
     // Builds four points for a cubic curve from self to enemy. The two inner points sit at one
     // third and two thirds of the way along the line, then move sideways by one third of the
     // distance.
     UnityEngine.Vector3 normalize_direction = ( enemy.position - self.position ).normalized ;
     // Distance goes through Vector2, so z is dropped from the length; normalize_direction still
     // keeps any z difference.
     float distance = UnityEngine.Vector2.Distance( enemy.position, self.position );

     float seg_distance = distance / 3;
     UnityEngine.Vector3 firstControl_pos = self.position + normalize_direction * seg_distance;

     UnityEngine.Vector3 secondControl_pos = self.position + normalize_direction * seg_distance * 2;

     // Rotates the direction 90 degrees counter-clockwise in the XY plane. Example: self (0,0),
     // enemy (3,0) gives segment 1 and inner points (1,1) and (2,1), so the result is (0,0),
     // (1,1), (2,1), (3,0).
     UnityEngine.Vector3 factorial_normalize = new UnityEngine.Vector3( -normalize_direction.y, normalize_direction.x, 0.0f );
     UnityEngine.Vector3 firstControl_pos_final = firstControl_pos + factorial_normalize * seg_distance;
     UnityEngine.Vector3 secondControl_pos_final = secondControl_pos + factorial_normalize * seg_distance;

     // The end points are the transforms' world positions, so the curve starts and ends exactly on
     // the two objects.
     return new UnityEngine.Vector3[] { self.transform.position, firstControl_pos_final, secondControl_pos_final, enemy.transform.position };
   }

   /// <summary>
   /// Builds a wobbly polyline from start to end. It splits the line into 3 to 5 equal segments,
   /// pushes each inner division point sideways by a random 0.5 to 1.5 segment lengths, then adds
   /// the two end points.
   /// </summary>
   public static UnityEngine.Vector3[] RenRandomCalControlPoints( UnityEngine.Transform start, UnityEngine.Transform end )
   {
     List<UnityEngine.Vector3> pointsList = new List<UnityEngine.Vector3>();

     pointsList.Add( start.transform.position ) ;

     UnityEngine.Vector3 normalize_direction = ( end.position - start.position ).normalized ;
     float distance = UnityEngine.Vector2.Distance( end.position, start.position );

     //随机获得 3 - 5 个点

     var randomNum = UnityEngine.Random.Range( 3,6);


     // Range(3,6) with int arguments excludes 6, so randomNum is 3, 4 or 5. Example: distance 8
     // and randomNum 4 give a segment of 2 and inner points at 2, 4 and 6 along the line.
     float seg_distance = distance /Convert.ToSingle( randomNum );

     // There are randomNum - 1 inner points, so the returned array holds randomNum + 1 points in
     // all, between 4 and 6.
     UnityEngine.Vector3[] normalPoints = new UnityEngine.Vector3[ randomNum-1 ];
     for (int i = 0; i <  randomNum-1; i++)
     {
       normalPoints[i] = start.transform.position + (i + 1) * seg_distance * normalize_direction;
     }




     // This perpendicular (y, -x) is the clockwise rotation, so every inner point moves to the
     // same side of the line. Only the distance of each shift varies.
     UnityEngine.Vector3 factorial_normalize = new UnityEngine.Vector3( normalize_direction.y, -normalize_direction.x, 0.0f );


     UnityEngine.Vector3[] factorialPoints = new UnityEngine.Vector3[ randomNum-1 ];
     for (int i = 0; i < randomNum-1; i++)
     {
       // Each point gets its own random factor, so adjacent points move by different amounts and
       // the line zigzags.
       factorialPoints[i] = normalPoints[i] + factorial_normalize * seg_distance * UnityEngine.Random.Range( 0.5f, 1.5f );
     }




     // The list order is start, the shifted inner points in order of distance from start, then
     // end. Callers can read the array as a path.
     pointsList.AddRange( factorialPoints ) ;
     pointsList.Add( end.transform.position ) ;
     return pointsList.ToArray();



   }





        /// <summary>
        /// 获得两点
        /// </summary>
        /// <param name="self"></param>
        /// <param name="enemy"></param>
        /// <returns></returns>
        public static UnityEngine.Vector3 Re_MidOffest(UnityEngine.Vector3 self, UnityEngine.Vector3 enemy)
        {
            // Returns the point half the distance away from the midpoint of self and enemy,
            // perpendicular to the line between them, forming a right-angle apex over the segment.
            var mid_pos = (self + enemy) / 2;

            var normalize_direction = (enemy - self).normalized;

            // Half-distance is measured in XY only, through Vector2.
            var half_distance = UnityEngine.Vector2.Distance(enemy, self) / 2;


             UnityEngine.Vector3 factorial_normalize;
              //对其（1，0）
            //offest 点向量   X 上下  = -Y      Y 左右 = X   
            if (normalize_direction.x > 0)
            {

                 // When the line heads toward +x, the counter-clockwise perpendicular has y = x >
                 // 0, so the offset points toward +y.
                 factorial_normalize = new UnityEngine.Vector3(-normalize_direction.y, normalize_direction.x, 0.0f);
            }
            else
            {
                // Otherwise the clockwise perpendicular has y = -x >= 0, so the offset still
                // points toward +y. Swapping self and enemy therefore gives the same apex.
                factorial_normalize = new UnityEngine.Vector3(normalize_direction.y, -normalize_direction.x, 0.0f);
            }


          // Example: self (0,0), enemy (4,0) gives mid (2,0), half distance 2 and perpendicular
          // (0,1), so the result is (2,2). self (4,0), enemy (0,0) also gives (2,2).
          var  rtnVec = mid_pos + factorial_normalize * half_distance;

          return rtnVec;
        }

        /// <summary>
        /// 父坐标系要统一 start vector 是世界坐标系
        /// </summary>
        /// <returns></returns>
        public static bool IsRectangle(UnityEngine.Vector3 point, UnityEngine.Vector3 start, UnityEngine.Vector3 direction_normalize, float width, float length)
        {

            return true;

        }

  #endregion
 







   #region ============================================         切割纯数据数组 使其组成二位数组

   /// <summary>
   /// 恒行数切割函数 每N排
   /// </summary>
   /// <typeparam name="T"></typeparam>
   /// <param name="args"></param>
   /// <param name="rowNum"></param>
   /// <returns></returns>
   public static List<List<T>> SpliteToArrays_CertianRows<T>( T[] args, int rowNum )
   {

     // Returns null rather than an empty list for null or empty input. rowNum must be positive,
     // because zero throws DivideByZeroException in the modulo.
     if ( args == null || args.Length == 0 ) return null;
     //计算多少排 每一排多少个
     int rowCount = ( args.Length % rowNum ) != 0 ? args.Length / rowNum + 1 : args.Length / rowNum;

     List<List<T>> jagArray = new List<List<T>>();
     int argsIndex = 0;
     for (int i = 0; i < rowCount; i++)
     {
       List<T> rowdata = new List<T>();
       // Each inner list takes up to rowNum items from a shared running index, so 7 items with
       // rowNum 3 come out as [0,1,2], [3,4,5], [6]; only the last list can be short.
       for (int j = 0; j < rowNum && argsIndex < args.Length ; argsIndex++, j++)
       {
         rowdata.Add( args[ argsIndex ] ) ;
       }

       jagArray.Add( rowdata );
     }
     return jagArray;
   }

   /// <summary>
   /// 恒列数切割函数 每N个
   /// </summary>
   /// <typeparam name="T"></typeparam>
   /// <param name="args"></param>
   /// <param name="colNum"></param>
   /// <returns></returns>
   public static T[][] SpliteToArrays_CertainCols<T>( T[] args, int colNum )
   {
     // Same chunking as SpliteToArrays_CertianRows, but it returns a jagged array and works out
     // each index from row and column instead of a running counter.
     if ( args == null || args.Length == 0 ) return null;
     //计算多少排 每一排多少个
     int rowCount = ( args.Length % colNum ) != 0 ? args.Length / colNum + 1 : args.Length / colNum;

     T[][] jagArray = new T[ rowCount ][];
     for (int i = 0; i < rowCount; i++)
     {
       List<T> rowdata = new List<T>();
       // i * colNum + j is the flat index. The bound check stops the last row early, so 7 items
       // with colNum 3 give row lengths 3, 3, 1.
       for (int j = 0; j < colNum && ( i * colNum + j ) < args.Length; j++)
       {
         var index = i * colNum + j;
         rowdata.Add( args[ index ] ) ;
       }

       jagArray[ i ] = rowdata.ToArray() ;
     }
     return jagArray;
   }



   #endregion

   #region ============================================         士兵编辑逻辑

  
   //获取部队中心点
   public static UnityEngine.Vector3 ReCenter( List<NormalControl> mchilds )
   {
     if ( mchilds == null || mchilds.Count == 0 )
     {
       JNDebugger.Debugger.Log( " this  ^^^^^^  mchilds == null || mchilds.Count == 0 ！" ) ;
     }
     // For one or two members it returns the first member's position without any geometry.
     if ( mchilds.Count <= 2 )
       return mchilds[ 0 ].transform.position;


     var xMax = mchilds.Max( t => t.transform.position.x ) ;
     var xMin = mchilds.Min( t => t.transform.position.x ) ;
     var yMax = mchilds.Max( t => t.transform.position.y ) ;
     var yMin = mchilds.Min( t => t.transform.position.y ) ;

     // The center of the XY bounding box, not the average of the positions, so outlying units move
     // it as much as dense clusters do. z is set to 0.
     UnityEngine.Vector3 center = new UnityEngine.Vector3( ( xMax + xMin ) / 2.0f, ( yMax + yMin ) / 2.0f, 0.0f );
     // Sorts the caller's list in place by squared distance to the box center, closest first. The
     // list order seen by the caller changes after this call.
     mchilds.Sort( ( a, b ) =>
     {
       var rt = UnityEngine.Vector3.SqrMagnitude( a.transform.position - center ) - UnityEngine.Vector3.SqrMagnitude( b.transform.position - center );
       if ( rt > 0 )
         return 1;
       else if ( rt == 0 )
         return 0;
       else

         return -1;

     } ) ;


     // Returns the position of the member nearest the box center, an actual unit position, not the
     // computed center.
     return mchilds[0].transform.position ;
    } //E


   //寻找队长
   //获取部队中心点
   public static Dictionary<int,List<UnityEngine.GameObject>> Seperate( List<UnityEngine.GameObject> mchilds,UnityEngine.GameObject leader)
  {

     // Sorts the caller's list in place by distance to the leader. The comparison rounds the
     // difference, so units within about half a unit of the same distance may keep any relative
     // order.
     mchilds.Sort( ( a, b ) =>
     {
       var disA = UnityEngine.Vector3.Distance( a.transform.position, leader.transform.position );
       var disB  = UnityEngine.Vector3.Distance( b.transform.position, leader.transform.position );

       return   UnityEngine.Mathf.RoundToInt( disA - disB );
     } ) ;

       // Because the list is already sorted by distance, the random cut points split it into
       // contiguous bands: the nearest units share group 0 and the farthest share the last group.
       var rtn = RandomSperate< UnityEngine.GameObject>( mchilds.ToArray());
       return rtn ;
  }//E




   /// <summary>
   /// Splits the array into a random number of consecutive groups keyed 0, 1, 2 and so on, keeping
   /// element order. Arrays shorter than 3 become a single group 0.
   /// </summary>
   private static Dictionary<int, List<T>> RandomSperate<T>( T[] indexArray )
   {
     var dic = new Dictionary<int, List<T>>();
     //先随机

     if ( indexArray.Length < 3 )
     {
       dic.Add( 0, indexArray.ToList() );
       return dic;
     }

     // The int Range excludes its upper bound, so groupNum is between 2 and Length - 1. Example: 5
     // elements give 2, 3 or 4 groups.
     int groupNum = UnityEngine.Random.Range( 2, indexArray.Length );

     if ( groupNum == 1 )
     {
       dic.Add( 0, indexArray.ToList() );
     }
     else
     {

       //获得随机索引点

       List<int> midIndex = RandomSelect( indexArray.Length, groupNum - 1 );
       // groupNum - 1 distinct cut indices are drawn and sorted. Example: Length 5, groupNum 3 and
       // cuts {1,3} give groups [0], [1,2], [3,4].
       midIndex.Sort();




       // Group j spans from the previous cut to the next one. The first group starts at 0 and the
       // last runs to the end, so every element lands in exactly one group.
       for (int j = 0; j < groupNum; j++)
       {
         List<T> tempList = new List<T>();
         if ( j == 0 )
         {
           // A cut drawn at index 0 leaves group 0 empty while still adding it to the dictionary.
           for (int i = 0; i < midIndex[ 0 ]; i++)
           {
             tempList.Add( indexArray[ i ] ) ;
           }

         }
         else if ( j == groupNum - 1 )
         {

           // The last group starts at the largest cut, which is why midIndex had to be sorted
           // first.
           for (int i = midIndex[ midIndex.Count - 1];i < indexArray.Length; i++)
           {
             tempList.Add( indexArray[ i ] ) ;
           }
         }
         else
         {
           // The middle groups use the cuts on either side as a half-open range [midIndex[j-1],
           // midIndex[j]).
           for (int i = midIndex[j-1]; i< midIndex[j]; i++)
           {
             tempList.Add( indexArray[ i ] ) ;
           }
         }

         dic.Add( j,tempList );
       }


     }


     return dic;

   }//E


   /// <summary>
   /// Draws choseNum distinct random indices in [0, length) by rejection: a repeated draw is
   /// discarded and drawn again. The result is in draw order, not sorted. Zero for either argument
   /// logs an error and returns null.
   /// </summary>
   public static List<int> RandomSelect( int length, int choseNum )
   {
     if ( length == 0 || choseNum == 0 )
     {
       UnityEngine.Debug.LogError( " length == 0 || choseNum == 0 " ) ;
       return null;
     }
     // Clamping to length lets the loop finish. Asking for more distinct values than exist would
     // otherwise never end. Example: length 3, choseNum 5 returns a permutation of 0, 1, 2.
     choseNum = UnityEngine.Mathf.Min( length, choseNum );


     List<int> rtn = new List<int>();
     while ( rtn.Count < choseNum )
     {
       var indexNum = UnityEngine.Random.Range( 0, length );
       if ( !rtn.Contains( indexNum ) )
       {
         rtn.Add( indexNum ) ;
       }
     }

     return rtn;
   }//E

   /// <summary>
   /// 
   /// </summary>
   /// <param name="self"></param>
   /// <param name="curAttackers"></param>
   /// <param name="curAttacker"></param>
   /// <param name="attackArea"></param>
   /// <returns>1 就是有位置</returns>
   public static bool IsLeftHasSpace( UnityEngine.Component self, List<UnityEngine.Component> curAttackers, UnityEngine.Component curAttacker, float attackArea )
   {
     List<UnityEngine.Component> leftAttackers = new List<UnityEngine.Component>();
     List<UnityEngine.Component> rigthAttackers = new List<UnityEngine.Component>();

     // Splits the current attackers by x relative to self. An attacker at exactly self's x counts
     // as right.
     for (int i = 0; i < curAttackers.Count; i++)
     {
       UnityEngine.Vector3 tempPos = curAttackers[ i ].transform.position;
       if ( tempPos.x < self.transform.position.x )
       {
         leftAttackers.Add( curAttackers[ i ] ) ;
       }
       else
       {
         rigthAttackers.Add( curAttackers[ i ] ) ;
       }
     }

     // With equal counts on both sides, the answer follows the side the querying attacker already
     // stands on: true if it is left of self.
     if ( leftAttackers.Count == rigthAttackers.Count )
     {
       UnityEngine.Vector3 curPos = curAttacker.transform.position;
       return curPos.x < self.transform.position.x  ? true : false;
     }
     else
     {
       // Otherwise it returns true when the left side has fewer attackers. Example: 1 left and 3
       // right returns true, 3 left and 1 right returns false.
       return leftAttackers.Count < rigthAttackers.Count ? true : false;
     }

   }//E




   /// <summary>
   /// Builds an axis-aligned 2D Rect from a start point, a direction and a length. Only the far
   /// corner depends on the direction, so the rect follows the XY box of the strip, not its
   /// rotation.
   /// </summary>
   public static UnityEngine.Rect CreateRect( UnityEngine.Vector3 start, UnityEngine.Vector3 normalizeDirc, float half_width, float length )
   {

     UnityEngine.Rect rect = new UnityEngine.Rect();
     // The Vector3 results convert to Vector2, dropping z. Example: start (0,0), direction (1,0),
     // half_width 1, length 5 give min (0,-1) and max (5,1).
     rect.min = start + - 1 * UnityEngine.Vector3.up * half_width;
     rect.max = start + normalizeDirc * length + 1* UnityEngine.Vector3.up * half_width;



     // Draws the rect's center line in red in the Scene view for one frame, as a visual aid only;
     // the returned rect does not depend on it.
     UnityEngine.Debug.DrawLine( start, start + normalizeDirc * length, UnityEngine.Color.red ) ;
      return rect;

   }//E

   #endregion

   #region ============================================         unity相关 转换函数

   /// <summary>
   /// Cuts an absolute path down to the project-relative part starting at the Assets folder, such
   /// as turning a path ending in Assets\Tex\a.png into Assets\Tex\a.png. If the separator form is
   /// not found, IndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
   /// </summary>
   public static string DataPathToAssetPath( string path )
   {
     // Only the Windows editor looks for a backslash after Assets; every other platform looks for
     // a forward slash, so the incoming path must use the platform's separator.
     if ( UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsEditor )
     {
       return path.Substring( path.IndexOf( "Assets\\" ) );
     }
     else
       return path.Substring( path.IndexOf( "Assets/" ) );
   }



   #endregion

   #region ============================================         关卡/爬塔相关
   /// <summary>
   /// 锁判断
   /// </summary>
   /// <param name="serverPosArray">索引数组</param>
   /// <param name="curServerPos">索引数组是否包含   curServerPos</param>
   /// <returns></returns>
   public static bool isLock(string[] serverPosArray, int curServerPos)
   {
     // Compares strings, so curServerPos is turned into its decimal text and matched exactly.
     // Example: ["3","5"] with 5 returns true, but " 5" or "05" would not match. A null array
     // throws.
     foreach (var item in serverPosArray)
     {
       if (item == curServerPos.ToString())
       {
         return true;
       }
     }

     return false;
   }



   /// <summary>
   /// 产生塔节点状态
   /// </summary>
   /// <param name="response">服务器消息</param>
   /// <param name="curTowerId">遍历在加载的塔ID</param>
   public static TowerNodeModel SpawnTowerNodeState(com.torlebex.xxjn.proto.GetTowerMainResponse response, int curTowerId)
   {
     // Builds one tower node's display model by comparing its id with the tower the server reports
     // as current. Lower ids count as finished, the same id reads the server's passed flag, and
     // higher ids are locked.
     TowerNodeModel curModel = new TowerNodeModel();

     curModel.id = curTowerId;

     // Only the current node carries enemyBattled from the response; the other nodes keep the
     // model's default.
     curModel.isInProgress = curModel.id == response.towerId ? true : false;

     if(curModel.isInProgress )
       curModel.enemyBattled = response.enemyBattled ;
       


     //服务器的关卡编号在产生出来的塔节点之前  那一定在塔节点完成状态下
     if ( curModel.id < response.towerId)
     {
        // Every tower before the server's current one is shown as passed with its box opened and
        // no event.
        curModel.curState = TowerNodeModel.CurState.isUnlock_Pass_OpenBox_NoEvent; 
     }
     //服务器的关卡编号等于产生出来的塔节点  那可能出现 已解锁/已通关/宝箱事件
     else if (curModel.id == response.towerId)
     {
       // For the current tower: 0 means unlocked but not passed, 1 means passed with the box
       // unopened, 2 means box opened. Any other value logs an error and leaves curState at its
       // default.
       switch (response.passed)
       {
         case 0:
           curModel.curState = TowerNodeModel.CurState.isUnlock_NoPass;
           break;
         case 1:
           curModel.curState = TowerNodeModel.CurState.isUnlock_Pass_NoOpenBox;
           break;
         case 2:
           // A non-empty treasureEvent is a comma-separated id list. Example: "1,2" becomes
           // eventId [1,2]. Each entry must parse as an int, otherwise int.Parse throws.
           curModel.curState = response.treasureEvent != string.Empty ? TowerNodeModel.CurState.isUnlock_Pass_OpenBox_HasEvent: TowerNodeModel.CurState.isUnlock_Pass_OpenBox_NoEvent;

           //序列化事件
           if (response.treasureEvent != string.Empty)
           {
             //1,2
             curModel.eventId = response.treasureEvent.Split(',').Select(t => int.Parse(t)).ToArray();

           }
           break;
         default:
           UnityEngine.Debug.LogError("this?!");
           break;
       }
     }
     //塔节点一定处于锁的状态
     else
     {
        // Any tower after the server's current one is locked.
        curModel.curState = TowerNodeModel.CurState.islock; 
     }

     return curModel;

   }//E




    #endregion

   #region ========================        扫荡/建造相关 判断函数

   /// <summary>
   /// 判断是不是某章节的第一个关卡
   /// </summary>
   /// <param name="ectypeId"></param>
   /// <returns></returns>
    public static bool isChapterFirstEctypeId(int ectypeId)
   {
       // Looks up the dungeon's chapter, then checks whether this dungeon has the smallest id in
       // that chapter. Example: chapter dungeons 101, 102, 103 make 101 true and 102 false.
       var ectypVo =  GameMain.Instance.staticDataPool.staticEctypePool.GetVoData(ectypeId);

       var chaperId =  ectypVo.chapter_id;

       // The OrderBy by id makes index 0 the smallest id no matter how the config pool is ordered.
       var chapterEctypVos =  GameMain.Instance.staticDataPool.staticEctypePool._datapool.Where( t => t.chapter_id == chaperId ).OrderBy( t=>t.id ).ToList();

       return  chapterEctypVos[0].id == ectypeId;

   }//E
  
   /// <summary>
   /// 判断副本关卡是否已经被首次攻打
   /// </summary>
   /// <param name="ectypeId"></param>
   /// <returns></returns>
    public static bool isAlreadyPassEctype(int ectypeId)
    {

       // True only if the player has a record for the dungeon and that record has at least one
       // star; a record with 0 stars returns false.
       if (GameMain.Instance.dataPool.ectypeDic.ContainsKey(ectypeId))
        {
            if (GameMain.Instance.dataPool.ectypeDic[ectypeId].star > 0)
            {
                return true;
            }
        }

        return false;
    }//E


        /// <summary>
        /// 获得主角已打过最大副本ID
        /// </summary>
        /// <returns></returns>
    public static int GetMaxAttackedEctypeId()
        {
            //加载已完成副本信息，并查出最大副本ID

            var maxectypeId = 0;
            //循环ectypDic得到

            if (GameMain.Instance.dataPool.ectypeDic.Keys.Count == 0)
                return maxectypeId;

            // Scans the keys for the largest dungeon id the player has a record for. It returns 0
            // when there are no records or all ids are 0 or below.
            foreach (var item in GameMain.Instance.dataPool.ectypeDic.Keys)
            {
                if (item > maxectypeId)
                {
                    maxectypeId = item;
                }
            }
            return maxectypeId;
        }




        /// <summary>
        /// 获得主角可攻打副本ID
        /// </summary>
        /// <returns></returns>
        public static int GetMaxCanAttackEctypeId()
        {
            //加载已完成副本信息，并查出最大副本ID

            var maxectypeId = GetMaxAttackedEctypeId();

            // A player with no records may start at dungeon 1.
            if (maxectypeId == 0)
                return 1;

            // A highest record with 0 stars is still the frontier, so that same dungeon is
            // returned.
            if (GameMain.Instance.dataPool.ectypeDic[maxectypeId].star == 0)
                return maxectypeId;

            // The highest dungeon id in the static config caps the next id, so finishing the last
            // dungeon keeps returning it.
            var maxAttackEctypeId = GameMain.Instance.staticDataPool.staticEctypePool._datapool.OrderByDescending(t => t.id).First().id;

            // Assumes dungeon ids run in steps of 1. Example: highest starred record 12 with
            // config maximum 50 returns 13, and 50 returns 50.
            return UnityEngine.Mathf.Min(maxectypeId + 1, maxAttackEctypeId);
        }




        /// <summary>
        /// 获得主角可攻打最大章节ID
        /// </summary>
        /// <returns></returns>
        public static int GetMaxCanAttackChapterId()
        {

            // The chapter of the furthest attackable dungeon, limited by the chapter table's
            // MaxChapterId. That way a dungeon row pointing at a chapter id beyond the chapter
            // table still yields a chapter that table has.
            var maxCanAttackEctypId = GetMaxCanAttackEctypeId();

            var ectypeVo = GameMain.Instance.staticDataPool.staticEctypePool._datapool.FirstOrDefault(t => t.id == maxCanAttackEctypId);

            //防止策划ectype表加副本 chapter表里面没有 chapter 
            return UnityEngine.Mathf.Min(ectypeVo.chapter_id, GameMain.Instance.staticDataPool.chapterConfigPool.MaxChapterId);
        }



   /// <summary>
   /// 获得扫荡卷轴数量
   /// </summary>
   /// <returns></returns>
   public static int GetFuBenSaoDangJuan()
   {
     int val = 0;

     // Walks every cached item stack and resolves its config row through getItemVo to read the
     // type.
     foreach ( long item in GameMain.Instance.dataPool.itemsDic.Keys )
     {
       com.torlebex.xxjn.proto.CacheItem cacheItem = GameMain.Instance.dataPool.itemsDic[ item ];
       ConfigItemVo configItemVo = GameMain.Instance.dataPool.getItemVo( cacheItem.itemId );
       // Sums the num of every stack whose config type is SaoDangJuan, so split stacks add up.
       if ( configItemVo.type == (int)ItemType.SaoDangJuan )
       {
         val += GameMain.Instance.dataPool.itemsDic[ item ].num;
       }
     }

     return val;
   }




#endregion


        /// <summary>
        /// 获得钻石/金币 建造卷数量
        /// </summary>
        /// <returns></returns>
        public static int GetGoldOrDiamondJianZaoJuan(ItemType itemType)
        {
            // Same stack summing as GetFuBenSaoDangJuan, but for any item type passed in. Example:
            // two matching stacks of 3 and 5 return 8.
            int val = 0;

            foreach (long item in GameMain.Instance.dataPool.itemsDic.Keys)
            {
                com.torlebex.xxjn.proto.CacheItem cacheItem = GameMain.Instance.dataPool.itemsDic[item];
                ConfigItemVo configItemVo = GameMain.Instance.dataPool.getItemVo(cacheItem.itemId);
                if (configItemVo.type == (int)itemType)
                {
                    val += GameMain.Instance.dataPool.itemsDic[item].num;
                }
            }

            return val;
        }


        #region ============================================          兵种类型
        /// <summary>
        /// 获取当前项目中    typeof(BingZhongType)   枚举值集合
        /// </summary>
        /// <returns></returns>
        public static List<int> getAllSoulType()
        {
            // Reads the enum's value list only to learn how many members it has.
            var arrays = (Enum.GetValues(typeof(BingZhongType)) as int[]);

            List<int> rtnList = new List<int>();

            // The returned list holds positions 0 to count - 1 rather than the enum values
            // themselves. Example: an enum with four members yields 0, 1, 2, 3.
            for (int i = 0; i < arrays.Length; i++)
            {
                rtnList.Add(i);
            }

            return rtnList;
        }
        #endregion

        /// <summary>
        /// Holder for static fight rules keyed by unit type; the public constructor creates an
        /// instance with no state.
        /// </summary>
        public class FightModule
        {
            /// <summary>
            /// 战斗模块用到的一些共用方法 
            /// </summary>
            public FightModule() { }


            /// <summary>
            /// true : 兵种在攻击的时候 需要定时器
            /// </summary>
            /// <param name="curSelfBingZhongType"></param>
            /// <returns></returns>
            public static bool NeedChargeAnimation(BingZhongType curSelfBingZhongType)
            {
                // gedou and tuji fall through to the same true result; every other unit type
                // returns false.
                switch (curSelfBingZhongType)
                {
                    case BingZhongType.gedou:
                    case BingZhongType.tuji:
                        {
                            return true;
                        }
                    default:
                        {
                            return false;
                        }
                }

            }
        }



        #region ============================================           *特殊类型*
        /// <summary>
        /// Quadratic Bezier with start p0, control p1 and end p2. UpdateTargetPos lets the end
        /// point follow a moving target while start and control stay fixed.
        /// </summary>
        public class Bezier
        {

            public UnityEngine.Vector3 p0 = UnityEngine.Vector3.zero;
            public UnityEngine.Vector3 p1 = UnityEngine.Vector3.zero;
            public UnityEngine.Vector3 p2 = UnityEngine.Vector3.zero;

            public Bezier(UnityEngine.Vector3 v0, UnityEngine.Vector3 v1, UnityEngine.Vector3 v2)
            {
                p0 = v0;
                p1 = v1;
                p2 = v2;

            }

            /// <summary>
            /// Changes only the end point, so points sampled after this call bend toward the new
            /// target from the same start and control.
            /// </summary>
            public void UpdateTargetPos(UnityEngine.Vector3 v2)
            {
                p2 = v2;
            }

            /// <summary>
            /// Standard quadratic form (1-t)^2 p0 + 2t(1-t) p1 + t^2 p2, applied per axis. t = 0
            /// gives p0 and t = 1 gives p2. Example: p0 (0,0), p1 (1,2), p2 (2,0) at t = 0.5 give
            /// (1,1). Values outside 0 to 1 extend the curve beyond its end points.
            /// </summary>
            public UnityEngine.Vector3 GetPointAtTime(float t)
            {
                float x = (1 - t) * (1 - t) * p0.x + 2 * t * (1 - t) * p1.x + t * t * p2.x;
                float y = (1 - t) * (1 - t) * p0.y + 2 * t * (1 - t) * p1.y + t * t * p2.y;
                float z = (1 - t) * (1 - t) * p0.z + 2 * t * (1 - t) * p1.z + t * t * p2.z;

                return new UnityEngine.Vector3(x, y, z);

            }

        }
         #endregion

        #region ============================================        数学计算
         /// <summary>
         /// Bit helpers for a single byte. index is a bit position from 0 (lowest) to 7. For
         /// indexes 8 to 31 GetBit returns 0 and SetBit, ClearBit and ReverseBit return b
         /// unchanged.
         /// </summary>
         public class mMathf
        {

            public mMathf() { }


            /// <summary>
            /// true : 1 , false :0
            /// </summary>
            /// <param name="b"></param>
            /// <param name="index"></param>
            /// <returns></returns>
            public static int GetBit(byte b, int index)
            {
                // Example: b = 5 (binary 101), index 2 masks with 4 and returns 1; index 1 masks
                // with 2 and returns 0.
                return (b & (1 << index)) > 0 ? 1 : 0;
            }

            //设置某一位为1
            public static byte SetBit(byte b, int index)
            {

                // ORs in the mask. Example: 5 with index 1 becomes 7.
                return (byte)(b | (1 << index));
            }

            //设置某一位为0
            public static byte ClearBit(byte b, int index)
            {
                // 255 minus the bit's value is a mask with only that bit cleared: index 2 gives
                // 251 (binary 11111011), so 7 becomes 3.
                return (byte)(b & (byte.MaxValue - (1 << index)));
            }


            public static byte ReverseBit(byte b, int index)
            {
                // XOR flips the bit both ways: 5 with index 0 gives 4, and 4 with index 0 gives 5.
                return (byte)(b ^ (1 << index));
            }
        }
        #endregion

        /// <summary>
        /// Static scene helpers for fights: loading Resources assets, enum attribute lookup, child
        /// prefab creation, radius queries over units and bullet spawning from object pools.
        /// </summary>
        public static class FightSceneLogic
        {

            #region ============================================         静态函数 用于场景相关 加载

            /// <summary>
            /// 加载资源
            /// </summary>
            /// <typeparam name="T"></typeparam>
            /// <param name="path"></param>
            /// <returns></returns>
            public static T LoadAsset<T>(string path) where T : UnityEngine.Object
            {
                // Resources.Load takes a path relative to a Resources folder without file
                // extension. A missing asset or wrong type logs an error and returns null, so
                // callers must check for null.
                T asset = UnityEngine.Resources.Load<T>(path);
                if (asset == null)
                {
                    UnityEngine.Debug.LogError("Resources中找不到资源：" + path);
                }

                return asset;
            }



            /// <summary>
            /// Finds the enum member's field by matching its name to curEnum.ToString() and returns
            /// the first attribute of type T on it, including inherited ones. A field without one
            /// logs and returns null. A value whose ToString matches no field name, such as an
            /// undefined number, also returns null.
            /// </summary>
            public static T GetAttribute<T>(object curEnum) where T : System.Attribute
            {
                System.Type enumType = curEnum.GetType();
                System.Reflection.FieldInfo[] fieldinfos = enumType.GetFields();

                foreach (var item in fieldinfos)
                {
                    // GetFields on an enum type lists its public static member fields, so the name
                    // match picks the field that defines this value.
                    if (item.Name.Equals(curEnum.ToString()))
                    {
                        //在特性的某一个元素 某一类属性里面查找
                        var obj = item.GetCustomAttributes(typeof(T), true);

                        // Only the first matching attribute is returned when several of type T are
                        // attached.
                        if (obj != null && obj.Length > 0)
                        {
                            return (T)obj[0];
                        }
                        else
                        {
                            JNDebugger.Debugger.Log("没有附加PropertiesDesc信息");
                            return (T)(object)null;
                        }

                    }
                }

                return (T)(object)null;
            }


            /// <summary>
            /// 添加一个为 子物体
            /// </summary>
            /// <param name="parent"></param>
            /// <param name="prefab"></param>
            /// <returns></returns>
            public static UnityEngine.GameObject AddPrefab_AsChild(UnityEngine.GameObject parent, UnityEngine.GameObject prefab)
            {
                // Instantiates the prefab and, if a parent is given, attaches the copy under it
                // with an identity local transform and the parent's layer. With a null parent the
                // copy stays at the scene root with the prefab's own transform.
                var newIns = UnityEngine.Object.Instantiate(prefab) as UnityEngine.GameObject;
                if (newIns != null && parent != null)
                {
                    UnityEngine.Transform trans = newIns.transform;
                    // The parent is set first, and only then are local position, rotation and
                    // scale reset. Assigning a parent keeps the world transform, so the reset that
                    // follows places the copy exactly on the parent's origin.
                    trans.parent = parent.transform;
                    trans.localPosition = UnityEngine.Vector3.zero;
                    trans.localRotation = UnityEngine.Quaternion.identity;
                    trans.localScale = UnityEngine.Vector3.one;
                    newIns.layer = parent.layer;
                }

                return newIns;
            }

            #endregion

            #region ============================================         静态函数 用于场景相关 几何算法

            /// <summary>
            /// 搜索 ->  curPos 为中心 radis 为圆的某单位
            /// </summary>
            /// <param name="curPos"></param>
            /// <param name="radius"></param>
            /// <returns></returns>
            public static List<NormalControl> ReAreaUnits(UnityEngine.Vector3 curPos, float radius, List<NormalControl> units)
            {
                List<NormalControl> enemies = new List<NormalControl>();
                foreach (NormalControl item in units)
                {
                    var enemyPos = item.transform.position;
                    // Squared-distance test with the boundary inclusive. The result is a new list,
                    // and units is not modified.
                    if (UnityEngine.Vector3.SqrMagnitude(enemyPos - curPos) <= radius * radius)
                    {
                        enemies.Add(item);
                    }
                }

                return enemies;
            }

            #endregion

            #region ============================================         静态函数 用于场景相关 发送子弹


            /// <summary>
            /// 发射子弹
            /// </summary>
            /// <param name="self"></param>
            /// <param name="bulletId"></param>
            /// <param name="isSkillBullet"></param>
            /// <param name="index"></param>
            /// <returns></returns>
            public static void NormalShotBullet(bool isSkillBullet, int index, int bulletId,NormalControl self, NormalControl curEnemy, List<AnimatorMgr.CommandInfo> commands, BulletAttackFunc atkFunc)
            {

                // Skill bullets and normal attacks fire from different socket sets, and index
                // selects which set of the unit's sockets to use.
                List<UnityEngine.Transform> sockets = null;
                if (isSkillBullet)
                {
                    sockets = self.GetSkillSockets(index);
                }
                else
                {
                    sockets = self.GetNormalAttackSockets(index);
                }

                // An empty socket list logs an error and then fires nothing, because the loop
                // below runs once per socket.
                if (sockets.Count == 0)
                {
                    UnityEngine.Debug.LogError(self.name + " ............................ sockets.Count == 0 ");
                }

                foreach (var socket in sockets)
                {
                    ShotBullet(bulletId, self, self.fightData, socket, curEnemy, commands, atkFunc);
                }

            }
            /// <summary>
            /// Spawns one bullet from the pool registered for bulletId and hands it the shooter,
            /// its fight data, the target, the pool, the attack callback and the commands. If no
            /// pool exists for that id, it logs and spawns nothing.
            /// </summary>
            public static void ShotBullet(int bulletId, BaseControl self, FightData fightData, UnityEngine.Transform curSocket, NormalControl curEnemy, List<AnimatorMgr.CommandInfo> commands, BulletAttackFunc atkFunc)
            {
                PoolMgr curPool = null;
                GameBttlePoolMgr.Instance.arrowPool.TryGetValue(bulletId, out curPool);

                if (curPool != null)
                {
                    // Uses the socket's world position but its local rotation. The spawned object
                    // must carry an ArrowControl_Base component for the InitModel call that
                    // follows.
                    var newIns = curPool.Spawn(curSocket.transform.position, curSocket.transform.localRotation);
                    ArrowControl_Base arrowControlBase = newIns.GetComponent<ArrowControl_Base>();
                    arrowControlBase.InitModel(self, fightData, curEnemy, bulletId, curPool, atkFunc, commands);

                }
                else
                {
                    UnityEngine.Debug.LogError(" 话说如果" + self.name + "要发射  bulletId" + bulletId + "号子弹 你确定策划表里面有填 或者 美术资源有做  ?!");
                }
            }
            #endregion


        }












        #region ============================================           属性扩展

        /// <summary>
        /// Enum attribute lookup that behaves the same as FightSceneLogic.GetAttribute: a name
        /// match on the member field, then the first attribute of type T, otherwise null.
        /// </summary>
        public static class Attribute
        {
            /// <summary>
            /// 获得枚举类型的某一属性
            /// </summary>
            /// <typeparam name="T"></typeparam>
            /// <param name="curEnum"></param>
            /// <returns></returns>
            public static T GetAttribute<T>(object curEnum) where T : System.Attribute
            {
                System.Type enumType = curEnum.GetType();
                System.Reflection.FieldInfo[] fieldinfos = enumType.GetFields();

                foreach (var item in fieldinfos)
                {
                    if (item.Name.Equals(curEnum.ToString()))
                    {
                        //在特性的某一个元素 某一类属性里面查找
                        var obj = item.GetCustomAttributes(typeof(T), true);

                        if (obj != null && obj.Length > 0)
                        {
                            return (T)obj[0];
                        }
                        else
                        {
                            JNDebugger.Debugger.Log("没有附加PropertiesDesc信息");
                            return (T)(object)null;
                        }

                    }
                }

                return (T)(object)null;
            }//E



        }


        #endregion

        #region ============================================           战斗逻辑


        /// <summary>
        /// 士兵Fsm状态机 工厂 创建方法
        /// </summary>
        public class ArmyControlFsmFactory
        {
            public ArmyControlFsmFactory()
            {

            }

            /// <summary>
            /// Each army state is registered under its ArmyStateID name as a string. The none and
            /// gameOver states are built without the owner army.
            /// </summary>
            public static FsmState[] SpawnFsmArray(MapType curMapType, ArmyControlV2 owner)
            {

                switch (curMapType)
                {
                    case MapType.plain: //平地
                        {

                            // Only plain maps get army states. Any other map type logs an error and
                            // returns null.
                            return new FsmState[]{
                                new NoneArmyState(ArmyStateID.none.ToString()),
                                new IdleArmyState(ArmyStateID.idle.ToString(),owner),
                                new SearchEnemyStateV3(ArmyStateID.searchEnemyArmy.ToString(),owner),
                                new AttackEnemyStateV3(ArmyStateID.attackEnemyArmy.ToString(),owner),
                                new GameOverState(ArmyStateID.gameOver.ToString())
                            };

                        }
                }

                UnityEngine.Debug.LogError("this ? " + curMapType.ToString());
                return null;
            }


        }



        /// <summary>
        /// 士兵Fsm状态机 工厂 创建方法
        /// </summary>
        public class NormalControlFactory
        {
            /// <summary>
            /// Builds per-unit state objects; the unit's runtime type and summon effect decide
            /// which attack and death states it gets.
            /// </summary>
            public NormalControlFactory()
            {

            }




            /// <summary>
            /// Checks HeroControl first, then ZhaoHuanControl, then falls back to the basic soldier
            /// state, so the first matching type wins.
            /// </summary>
            public static AttackSoliderStateV4 ReturnAttackState(NormalControl owner)
            {
                if (owner is HeroControl)
                {
                    return new AttackHeroStateV4(NormalControlStateID.attackState.ToString(), owner);
                }
                else if (owner is ZhaoHuanControl)
                {
                    // For a ZhaoHuanControl, fightData must be a ZhaoHuanData; otherwise the
                    // as-cast gives null and reading zhaohuanVo throws NullReferenceException.
                    var zhaohuanControl = owner as ZhaoHuanControl;

                    var data = owner.fightData as ZhaoHuanData;
                    // The effect field is compared as a string against the enum member's name, so
                    // the config text must equal zhaohuan_jushou exactly, case included.
                    if (data.zhaohuanVo.effect == EffectTypeV2.zhaohuan_jushou.ToString())
                    {
                        return new AttackZhaoHuanJuShouStateV4(NormalControlStateID.attackState.ToString(), zhaohuanControl);
                    }
                    else
                    {
                        return new AttackZhaoHuanStateV4(NormalControlStateID.attackState.ToString(), zhaohuanControl);
                    }
                }
                else
                {
                    return new AttackSoliderStateV4(NormalControlStateID.attackState.ToString(), owner);
                }




            }

            /// <summary>
            /// Mirrors ReturnAttackState's type checks so a unit's death state matches its attack
            /// state: hero, the zhaohuan_jushou summon, other summons, or the default.
            /// </summary>
            public static DeadState ReturnDeadtate(NormalControl owner)
            {
                if (owner is HeroControl)
                {
                    return new DeadHeroState(NormalControlStateID.deadState.ToString(), owner);
                }
                else if (owner is ZhaoHuanControl)
                {
                    var zhaohuanControl = owner as ZhaoHuanControl;

                    var data = owner.fightData as ZhaoHuanData;
                    if (data.zhaohuanVo.effect == EffectTypeV2.zhaohuan_jushou.ToString())
                    {
                        return new DeadJuShouState(NormalControlStateID.deadState.ToString(), zhaohuanControl);
                    }
                    else
                    {
                        return new DeadZhaoHuanState(NormalControlStateID.deadState.ToString(), zhaohuanControl);
                    }
                }
                else
                {
                    return new DeadState(NormalControlStateID.deadState.ToString(), owner);
                }
            }




            /// <summary>
            /// Only plain maps have unit states. The array holds six states, and the attack and
            /// death entries come from the type-dependent helpers above. Any other map type logs an
            /// error and returns null.
            /// </summary>
            public static FsmState[] SpawnFsmArray(MapType curMapType, NormalControl owner)
            {

                switch (curMapType)
                {
                    case MapType.plain: //平地
                        {

                            return new FsmState[]{
                                new NoneState(NormalControlStateID.noneState.ToString()),
                                new IdleState(NormalControlStateID.idleState.ToString(),owner),
                                new WalkStateV3(NormalControlStateID.walkState.ToString(),owner),
                                ReturnAttackState(owner),
                                ReturnDeadtate(owner),
                                new FinishState(NormalControlStateID.finishState.ToString(),owner),
                            };

                        }
                }

                UnityEngine.Debug.LogError("this ? " + curMapType.ToString());
                return null;
            }//E




            /// <summary>
            /// Subscribes the steering object's own OnMove to its moveCallBack. Each call adds
            /// another subscription, so calling it twice makes OnMove run twice per callback.
            /// </summary>
            public static void SetMoveCallBack(NormalControl owner, SteeringMgrV2 steering)
            {

                steering.moveCallBack += steering.OnMove;

            }//E







        }//E class



        #endregion

        #region  ============================================         数据转换
      /// <summary>
      /// Holder for JSON parsing helpers; the constructor creates an instance with no state.
      /// </summary>
      public class JsonLogic
      {
        public JsonLogic()
        {

        }

        /// <summary>
        /// Logs the raw content, then reads the "souls" array, where each entry is a two-element
        /// array of soul id then position.
        /// </summary>
        public static List<ReadyFightModel.MatrixUnit > parseSouls(string content)
        {
          JNDebugger.Debugger.Log( " content "+content);
          List<ReadyFightModel.MatrixUnit> rtn = new List<ReadyFightModel.MatrixUnit>();
          SimpleJSON.JSONNode jsn = SimpleJSON.JSONNode.Parse(content);
          foreach(SimpleJSON.JSONNode n in jsn["souls"].AsArray)
          {
            // n[0] becomes soulId and n[1] becomes pos. Example: {"souls":[[3,1],[7,4]]} gives
            // units (3,1) and (7,4), in array order.
            ReadyFightModel.MatrixUnit u = new ReadyFightModel.MatrixUnit{soulId=n[0].AsInt,pos=n[1].AsInt};
            rtn.Add(u);
          }
          return rtn;
        }

      }
      #endregion




    #endregion

  }
}

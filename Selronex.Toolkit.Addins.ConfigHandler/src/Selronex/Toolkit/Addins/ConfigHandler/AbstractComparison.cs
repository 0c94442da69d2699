/*
 * Compares one item across several sets, where a null entry means a set lacks the item, and sorts
 * the outcome into AllNull, Different, NotInAll or Identical. Subclasses fill innerList and name,
 * then store CompareList's result. The colour and status text are then derived from that single
 * result.
 */
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Plf.DeviceInfo;
using Selronex.Toolkit.Plf.MessageParser;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    internal abstract class AbstractComparison<T> where T : IEquatable<T>
    {
        protected List<T> innerList = new List<T>();

        protected string name = string.Empty;

        protected CompareResult result;

        public CompareResult Result
        {
            get
            {
                return result;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        public Color GetBackColor()
        {
            return GetColorForResult(result);
        }

        /// <summary>
        /// Identical rows keep the normal window text colour. Any other result uses a colour that
        /// contrasts with its tinted background.
        /// </summary>
        public Color GetForeColor()
        {
            if (result == CompareResult.Identical)
            {
                return Color.FromKnownColor(KnownColor.WindowText);
            }
            return GetBackColor().Contrasting();
        }

        public string GetStatus()
        {
            return GetStringForResult(result);
        }

        public CompareResult GetStatusEnum()
        {
            return result;
        }

        /// <summary>
        /// The checks run in this order. All null, including an empty list, gives AllNull. Any
        /// non-null value unequal to the first non-null one gives Different, even if nulls are also
        /// present. Otherwise any null gives NotInAll, and if none of these hold the result is
        /// Identical. For example, [a, null, a] gives NotInAll and [a, null, b] gives Different.
        /// </summary>
        protected static CompareResult CompareList(List<T> stuff)
        {
            int num = -1;
            if (AreAllNull(stuff))
            {
                return CompareResult.AllNull;
            }
            // The AllNull check above guarantees a non-null value here, so val.Equals never runs
            // on null.
            T val = GetFirstNonNull(stuff, out num);
            foreach (T item in stuff)
            {
                if (item != null && !val.Equals(item))
                {
                    return CompareResult.Different;
                }
            }
            if (AreAnyNull(stuff))
            {
                return CompareResult.NotInAll;
            }
            return CompareResult.Identical;
        }

        /// <summary>
        /// Returns the first non-null entry and its position. For [null, x] it returns x with index
        /// 1. For a null or empty list, or one that is all nulls, it returns default(T) with index
        /// -1.
        /// </summary>
        protected static T GetFirstNonNull(List<T> stuff, out int index)
        {
            if (stuff == null || stuff.Count == 0)
            {
                index = -1;
                return default(T);
            }
            for (int i = 0; i < stuff.Count; i++)
            {
                if (stuff[i] != null)
                {
                    index = i;
                    return stuff[i];
                }
            }
            index = -1;
            return default(T);
        }

        /// <summary>
        /// A null or empty list counts as having a null.
        /// </summary>
        protected static bool AreAnyNull(List<T> stuff)
        {
            if (stuff == null || stuff.Count == 0)
            {
                return true;
            }
            for (int i = 0; i < stuff.Count; i++)
            {
                if (stuff[i] == null)
                {
                    return true;
                }
            }
            return false;
        }

        protected static bool AreAllNull(List<T> stuff)
        {
            if (stuff == null || stuff.Count == 0)
            {
                return true;
            }
            for (int i = 0; i < stuff.Count; i++)
            {
                if (stuff[i] != null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Identical keeps the plain window colour. The other results tint it cyan, red or yellow,
        /// and an unknown value gives black.
        /// </summary>
        public static Color GetColorForResult(CompareResult result)
        {
            switch (result)
            {
                case CompareResult.AllNull:
                    return ColorUtils.MakeCyan(Color.FromKnownColor(KnownColor.Window));
                case CompareResult.Different:
                    return ColorUtils.MakeRed(Color.FromKnownColor(KnownColor.Window));
                case CompareResult.Identical:
                    return Color.FromKnownColor(KnownColor.Window);
                case CompareResult.NotInAll:
                    return ColorUtils.MakeYellow(Color.FromKnownColor(KnownColor.Window));
                default:
                    return Color.Black;
            }
        }

        /// <summary>
        /// Status texts come from resource keys named after each result, with Result.Unknown for
        /// any other value.
        /// </summary>
        public static string GetStringForResult(CompareResult result)
        {
            switch (result)
            {
                case CompareResult.AllNull:
                    return ResourceManagers.GetString("Result.AllNull");
                case CompareResult.Different:
                    return ResourceManagers.GetString("Result.Different");
                case CompareResult.Identical:
                    return ResourceManagers.GetString("Result.Identical");
                case CompareResult.NotInAll:
                    return ResourceManagers.GetString("Result.NotInAll");
                default:
                    return ResourceManagers.GetString("Result.Unknown");
            }
        }
    }
}

/*
 * A typed CheckPermItem list built on CollectionBase that keeps each item's back-reference to its
 * owner and keeps names unique, case ignored. The OnInsert, OnRemove and OnSet hooks set or clear
 * the item's Collection. That setter calls back into CanSetName and GetNewName here to settle the
 * name.
 */
namespace Centaur.Client
{
 using System;
 using System.Collections;

 public class CheckPermItems : CollectionBase
 {
  public CheckPermItem this[int index]
  {
   get { return ((CheckPermItem) List[index]); }
   set { List[index] = value; }
  }

  public int Add(CheckPermItem value) { return (List.Add(value)); }
  public void AddRange(CheckPermItem[] ci) { foreach (CheckPermItem c in ci) { Add(c); } }
  public int IndexOf(CheckPermItem value) { return (List.IndexOf(value)); }
  public void Insert(int index, CheckPermItem value) { List.Insert(index, value); }
  public void Remove(CheckPermItem value) { List.Remove(value); }
  public bool Contains(CheckPermItem value) { return List.Contains(value); }

  protected override void OnInsert(int index, Object value)
  {
   ((CheckPermItem) value).Collection = this;
  }

  protected override void OnRemove(int index, Object value)
  {
   ((CheckPermItem) value).Collection = null;
  }

  protected override void OnSet(int index, Object oldValue, Object newValue)
  {
   ((CheckPermItem) oldValue).Collection = null;
   ((CheckPermItem) newValue).Collection = this;
  }

  protected override void OnValidate(Object value)
  {
   // The type must match exactly, so subclasses of CheckPermItem are rejected.
   if (value.GetType() != Type.GetType("Centaur.Client.CheckPermItem"))
   {
    throw new ArgumentException("value must be of type CheckPermItem.", "value");
   }
  }

  /// <summary>
  /// Returns an empty string when aNewName is free for aItem, otherwise a reason. The item's own
  /// entry is skipped, so changing only the case of its current name is allowed. If aItem is not in
  /// this list, the mismatch text is returned.
  /// </summary>
  internal string CanSetName(CheckPermItem aItem, string aNewName)
  {
   bool found = false;
   foreach (CheckPermItem item in this)
   {
    if (!ReferenceEquals(aItem, item))
    {
     if (item.Name.ToLower() == aNewName.ToLower())
     {
      return "Name is already used!";
     }
    }
    else
    {
     found = true;
    }
   }
   if (found)
   {
    return String.Empty;
   }
   return "Collection and item mismatch!";
  }

  internal bool NameExists(string aName)
  {
   foreach (object o in this) {
    CheckPermItem item = (CheckPermItem) o;
    if (item.Name.ToLower() == aName.ToLower())
    {
     return true;
    }
   }
   return false;
  }

  internal string GetNewName(string aNameBase)
  {
   string result = aNameBase;
   int n = 0;
   while (NameExists(result))
   {
    // Suffixes count up from 1. With "A" and "A_1" taken, the base "A" yields "A_2".
    result = aNameBase + "_" + (++n);
   }
   return result;
  }

  public CheckPermItem[] GetValues()
  {
   // Returns a new array, so later adds or removals do not change it.
   CheckPermItem[] r = new CheckPermItem[InnerList.Count];
   InnerList.CopyTo(0, r, 0, InnerList.Count);
   return r;
  }
 }
}

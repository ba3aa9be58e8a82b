/*
 * Builds a serializable snapshot of the plugin tree and looks up domain states in it.
 * ExtractPluginData walks the FunctionList tree and mirrors each node as a PluginData holding name
 * and state. FindDomainState searches the same tree for the first domain state with a given key.
 * FunctionListContainer drives both walkers.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;
using de.syriRia.Common.Database;


namespace de.syriRia.Common.PlugIn
{
   [Serializable]
   public class PluginData : ISerializable
   {
      private string mName = null;
      private PluginStateConstant mExecutionState;
      private List<PluginCommandGroup> mCommandGroups = null;
      private static Comparer<PluginData> mComparer = null;

      public string Name
      {
         get { return mName; }
         set { mName = value; }
      }
      public PluginStateConstant ExecutionsState
      {
         get { return mExecutionState; }
         set { mExecutionState = value; }
      }

      public List<PluginCommandGroup> CommandGroups
      {
         get { return mCommandGroups; }
         set { mCommandGroups = value; }
      }

      public PluginData(string name, PluginStateConstant executionState)
      {
         Name = name;
         ExecutionsState = executionState;
      }

      public static Comparer<PluginData> DefaultComparer
      {
         get 
         {
            // The comparer is created on first use and shared afterwards.
            if (mComparer == null)
               mComparer = new Comparer();

            return mComparer; 
         }
      }

      [Serializable]
      private class Comparer : Comparer<PluginData>
      {
         /// <summary>
         /// Nulls sort first, and names are compared ignoring case.
         /// </summary>
         public override int Compare(PluginData x, PluginData y)
         {
            if (x == null && y == null)
               return 0;

            if (x == null)
               return -1;

            if (y == null)
               return 1;

            return String.Compare(x.Name, y.Name, true);
         }
      }

      protected PluginData(SerializationInfo info, StreamingContext context)
      {
         Utility.SetObjectData(this, info, context);
      }

      public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
      {
         Utility.GetObjectData(this, info, context);
      }
   }

   public class ExtractPluginData : TNodeWalker
   {
      private TNode2<PluginData> mRoot = null;
      private Stack<TNode2<PluginData>> mStack = new Stack<TNode2<PluginData>>();
      private TNode2<PluginData> mCurrentNode = null;

      public TNode2<PluginData> Root
      {
         get { return mRoot; }
         private set { mRoot = value; }
      }
      private Stack<TNode2<PluginData>> Stack
      {
         get { return mStack; }
         set { mStack = value; }
      }
      private TNode2<PluginData> CurrentNode
      {
         get { return mCurrentNode; }
         set { mCurrentNode = value; }
      }

      /// <summary>
      /// Pushing the last created node on the way down makes it the parent for the next level's
      /// items, and LevelUp pops it again. The mirror therefore relies on LevelDown being called
      /// before a node's children and LevelUp after them.
      /// </summary>
      public override bool LevelDown(INode parent)
      {
         Stack.Push(CurrentNode);
         return base.LevelDown(parent);
      }

      public override bool LevelUp(INode child)
      {
         Stack.Pop();
         return base.LevelUp(child);
      }

      public override bool LevelItem(INode node)
      {
         TNode2<FunctionList> n = node as TNode2<FunctionList>;
         if (n != null)
         {
            PluginData d = null;
            if (n.Value != null)
            {
               d = new PluginData(n.Value.Name, n.Value.PluginState.State);
               // Command groups are not copied, so the snapshot holds only the name and state,
               // keyed by the list's Guid.
               d.CommandGroups = null;

               CurrentNode = new TNode2<PluginData>(n.Value.Guid, d, PluginData.DefaultComparer);
            }
            else
            {
               // The value-less root becomes a node with null data.
               CurrentNode = new TNode2<PluginData>(d, PluginData.DefaultComparer);
            }
           
            // The first visited node becomes Root, and each later node is attached under the node
            // on top of the stack.
            if (Root == null)
            {
               Root = CurrentNode;
            }
            else
            {
               TNode2<PluginData> t = Stack.Peek();
               if (t != null)
                  t.Add(CurrentNode);
            }
         }

         return true;
      }
   }

   public class FindDomainState : TNodeWalker
   {
      private string mDomainKey;
      private IDomainState mDomainState;

      public string DomainKey
      {
         get { return mDomainKey; }
         set { mDomainKey = value; }
      }

      public IDomainState DomainState
      {
         get { return mDomainState; }
         set { mDomainState = value; }
      }

      public FindDomainState(string domainkey)
      {
         DomainKey = domainkey;
      }

      public override bool LevelItem(INode node)
      {
         TNode2<FunctionList> n = null;

         // After a match, later nodes are skipped without searching. Returning false at the match
         // tells the walk to stop.
         if (DomainState == null)
         {
            n = node as TNode2<FunctionList>;
            if (n.Value != null)
            {
               foreach (IDomainState domState in n.Value.PluginState.DomainStates)
               {
                  // Keys are compared with string equality, which is ordinal and case-sensitive.
                  if (domState.Domain.Key == DomainKey)
                  {
                     DomainState = domState;
                     return false;
                  }
               }
            }
         }

         return true;
      }

   }
}

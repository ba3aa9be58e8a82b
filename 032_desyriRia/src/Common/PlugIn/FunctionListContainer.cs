/*
 * Keeps plugin function lists in a dependency tree and drives the plugin lifecycle, command
 * dispatch and reporting by walking that tree with TNodeWalker subclasses. Add places each list
 * under every list it depends on, or under the value-less root. Before that, it moves dependents
 * that were added earlier beneath the new list. Starting walks the tree breadth-first and stopping
 * walks it in reverse. Each of those passes is followed by a second walker that checks whether the
 * nodes reached a settled state. Execute offers a request to each list in depth-first order until
 * one returns a command.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Xml.XPath;
using System.Diagnostics;

using de.syriRia.Common;
using de.syriRia.Common.Database;
using de.syriRia.Common.Interfaces;
using Drawing = System.Drawing;
using Verboser = de.syriRia.Diagnostics.Verboser;

namespace de.syriRia.Common.PlugIn
{
   internal class FunctionListContainer: IDisposable
   {
      public void Clear()
      {
         mKeys.Clear();
         mRoot.Clear();
      }

      public void Add(string name, FunctionList funcList)
      {
         // Adding is skipped when name is already in Keys. Keys is filled with the Guid text of
         // each added list.
         if (Keys.Contains(name)) return;

         bool hasDep = false;
         TNode2<FunctionList> tn = new TNode2<FunctionList>(funcList);

         // Lists added earlier that depend on this Guid are cloned under the new node and removed
         // from their old place, so a dependent added first still ends up below this list.
         Reorder(mRoot, funcList.Guid, tn);

         foreach (Guid g in funcList.Dependencies)
         {
            // DummyFunctionList carries only the Guid and serves as the search key. The same node
            // tn is added under every dependency that is found.
            TNode2<FunctionList> p = mRoot.Find(new DummyFunctionList(g));
            if (p != null)
            {
               p.Add(tn);
               hasDep = true;
            }
         }

         // A list with no dependency found in the tree hangs directly under the root.
         if (!hasDep) mRoot.Add(tn);

         mKeys.Add(funcList.Guid.ToString());
      }

      /// <summary>
      /// Recursively detaches each descendant of root whose Dependencies include g and adds a clone
      /// of it under newRoot. It returns whether anything moved, which Add does not use.
      /// </summary>
      private bool Reorder(TNode2<FunctionList> root, Guid g, TNode2<FunctionList> newRoot)
      {
         bool ret = false;

         var list = new Queue<TNode2<FunctionList>>();

         foreach (TNode2<FunctionList> n in root)
         {
            foreach (Guid guid in n.Value.Dependencies)
            {
               if (guid == g)
               {
                  // Matches are queued and removed only after the loop, so the children being
                  // enumerated do not change mid-walk. The recursion that follows then searches
                  // only the children that remain.
                  list.Enqueue(n);
                  newRoot.Add((TNode2<FunctionList>)n.Clone());
                  ret = true;
               }
            }
         }

         while (list.Count > 0) root.Remove(list.Dequeue());

         foreach (TNode2<FunctionList> n in root)
            ret |= Reorder(n, g, newRoot);

         return ret;
      }

      private class GuidComparer : Comparer<FunctionList>
      {
         public override int Compare(FunctionList x, FunctionList y)
         {
            // Null lists sort after any real list; other lists are ordered by Guid.
            if (x == null && y == null) return 0;
            if (x == null) return 1;
            if (y == null) return -1;

            return x.Guid.CompareTo(y.Guid);
         }
      }

      private class DummyFunctionList: FunctionList, IComparable
      {
         private Guid mGuid;

         public DummyFunctionList(Guid g)
         {
            mGuid = g;
         }

         public override Guid Guid
         {
            get { return mGuid; }
         }
      }


      private TNode2<FunctionList> mRoot = new TNode2<FunctionList>(null, new GuidComparer());

      public List<string> Keys
      {
         get { return mKeys; }
      }

      public TNode2<FunctionList> Root
      {
         get { return mRoot; }
      }

      private List<string> mKeys = new List<string>();
      /// <summary>
      /// One walker instance serves both start and stop; its Reverse and Disabled are set before
      /// each walk.
      /// </summary>
      private PluggableWalker mPluginInitState = new PluggableWalker();

      public string Dump()
      {
         Dumper d = new Dumper();

         mRoot.DepthFirst(d);

         return d.Text;
      }

      public string Dump(string key)
      {
         Dumper d = new Dumper(key);

         mRoot.DepthFirst(d);

         return d.Text;
      }

      public TNode2<PluginData> ExtractPluginData()
      {
         ExtractPluginData d = new ExtractPluginData();

         mRoot.DepthFirst(d);

         return d.Root;
      }

      public IDomainState GetDomainState(string domainkey)
      {
            FindDomainState d = new FindDomainState(domainkey);
         mRoot.DepthFirst(d);

         return d.DomainState;

      }

      public bool StartAllPluggables(List<Guid> disabled)
      {
         mPluginInitState.Reverse = false;
         mPluginInitState.Disabled = disabled;

         // Breadth-first order reaches a parent before its children, so each InitPlugin call sees
         // its parents' states from the same pass.
         mRoot.BreadthFirst(mPluginInitState);

         Trace.WriteLine(Dump());

         // The result comes from the StartDone walk, which returns false at a node still in a
         // pre-start or stopped state.
         return mRoot.BreadthFirst(new StartDone());
      }

      public bool StopAllPluggables()
      {
         mPluginInitState.Reverse = true;

         // With Reverse set, each visit calls UninitPlugin, which stops a node only when none of
         // its children are still in a running state.
         mRoot.ReverseBreadthFirst(mPluginInitState);

         Trace.WriteLine(Dump());

         return mRoot.BreadthFirst(new StopDone());
      }

      public Dictionary<PluginBase, FunctionList> ConnectAllPluggables(PluginSharedProperties sharedProperties)
      {
         Connect c = new Connect(sharedProperties);

         mRoot.BreadthFirst(c);

         return c.Instances;
      }

      public bool StartAllPluggables(List<PluginBase> instances)
      {
         // Connects each given instance in list order; the method returns true in every case.
         foreach (PluginBase p in instances) p.Connect();

         return true;
      }

      public bool StopAllPluggables(List<PluginBase> instances)
      {
         // Reverse reorders the caller's list in place. Instances therefore disconnect in the
         // opposite order to connecting, and the list stays reversed afterwards.
         instances.Reverse();

         foreach (PluginBase p in instances)
            p.Disconnect();

         return true;
      }

      public void DisconnectAllPluggables()
      {

      }

      public ICommand Execute(ICommandRequest request)
      {
         ICommandResult failure = null;
         ICommand command = null;

         Executer exec = new Executer(request);

         try
         {
            mRoot.DepthFirst(exec);

            // When no list produced a command, a failure is returned with a localized message that
            // names the request type.
            if (exec.Result == null)
            {
               failure = request.CreateFailure();
               failure.Exception = new Exception(
                  ResourceManager.GetResourceString("strRequestNoMethodFound", request.GetType().FullName));

               command = failure;
            }
            else
               command = exec.Result;
         }
         catch (Exception ex)
         {
            // Exceptions from the walk come back as a failure command instead of being thrown.
            failure = request.CreateFailure();
            failure.Exception = ex;
            command = failure;
         }

         return command;
      }

      public void Dispose()
      {
         StopAllPluggables();
      }
   }


   internal class Executer: TNodeWalker
   {
      private ICommandRequest mRequest;
      private ICommand mResult;

      public ICommandRequest Request
      {
         get { return mRequest; }
         private set { mRequest = value; }
      }

      public ICommand Result
      {
         get { return mResult; }
         private set { mResult = value; }
      }

      public Executer(ICommandRequest request)
      {
         Request = request;
      }

      /// <summary>
      /// Assigns Result from each visited list's Invoke and returns false once a result is held,
      /// which ends the search. Nodes without a value are passed over.
      /// </summary>
      public override bool LevelItem(INode node)
      {
         TNode2<FunctionList> n = node as TNode2<FunctionList>;

         FunctionList fl = n.Value;
         if (fl != null) Result = fl.Invoke(null, Request);

         if (Result != null) return false;

         return true;
      }
   }
   internal class PluggableWalker: TNodeWalker
   {
      private bool mReverse;
      private List<Guid> mDisabled;

      public List<Guid> Disabled
      {
         get { return mDisabled; }
         set { mDisabled = value; }
      }

      public bool Reverse
      {
         get { return mReverse; }
         set { mReverse = value; }
      }

      public override bool LevelItem(INode node)
      {
         TNode2<FunctionList> n = node as TNode2<FunctionList>;

         if (n != null && n.Value != null)
         {
            if (Reverse) UninitPlugin(n);
            else InitPlugin(n);
         }

         return base.LevelItem(node);
      }

      /// <summary>
      /// hasChildren starts true and becomes false when any child is in Success, Failure or
      /// Stopping, so a leaf keeps true. Only then is the node's own stop method called, and only
      /// from Success, Failure, StoppedRemotely, Stopping or Pending.
      /// </summary>
      private void UninitPlugin(TNode2<FunctionList> n)
      {
         bool hasChildren = true;
         foreach (TNode2<FunctionList> childs in n)
         {
            PluginStateConstant pstate = childs.Value.PluginState.State;
            if (pstate == PluginStateConstant.Success ||
                pstate == PluginStateConstant.Failure ||
                pstate == PluginStateConstant.Stopping)
               hasChildren = false;
         }

         if (hasChildren)
         {
            PluginStateConstant pstate = n.Value.PluginState.State;
            if (pstate == PluginStateConstant.Success ||
                pstate == PluginStateConstant.Failure ||
                pstate == PluginStateConstant.StoppedRemotely ||
                pstate == PluginStateConstant.Stopping ||
                pstate == PluginStateConstant.Pending)
               n.Value.InvokeStopMethod();
         }

      }

      private void InitPlugin(TNode2<FunctionList> n)
      {
         List<PluginState> dependencies = new List<PluginState>();
         // Collects ancestor states from the nearest parent upward and stops at the value-less
         // root, so index 0 is the direct parent.
         for (TNode2<FunctionList> p = (TNode2<FunctionList>)n.Parent; p != null && p.Value != null;
            p = (TNode2<FunctionList>)p.Parent)
         {
            dependencies.Add(p.Value.PluginState);
         }

         // Disabled must be set before a forward walk. A Guid in that list marks the node Disabled
         // and skips the start.
         if (mDisabled.Contains(n.Value.Guid))
         {
            n.Value.PluginState.State = PluginStateConstant.Disabled;
            return;
         }

         if (CanInvokeStartMethod(n.Value.PluginState.State))
         {
            PluginState pstate = n.Value.PluginState;

            // A node with no ancestors is treated as having a successful parent.
            PluginStateConstant parentState = PluginStateConstant.Success;
            if (dependencies.Count > 0)
               parentState = dependencies[0].State;

            // A parent in Success starts the node and passes it the ancestor states. A parent in
            // Initialising, Retry or Pending leaves the node Pending with a reason. A parent in
            // any other state, such as Failure, makes it CannotBeStarted.
            switch (parentState)
            {
               case PluginStateConstant.Success:
                  n.Value.InvokeStartMethod(dependencies);
                  pstate = n.Value.PluginState;

                  break;
               case PluginStateConstant.Initialising:
               case PluginStateConstant.Retry:
               case PluginStateConstant.Pending:
                  pstate.State = PluginStateConstant.Pending;
                  pstate.Reason = "Parent Execution State is " + parentState;
                  break;
               default:
                  pstate.State = PluginStateConstant.CannotBeStarted;
                  pstate.Reason = "Parent Execution State is " + parentState;
                  break;
            }
         }
      }




      /// <summary>
      /// A state not listed here raises an exception, so new PluginStateConstant values need a
      /// case.
      /// </summary>
      public bool CanInvokeStartMethod(PluginStateConstant pstate)
      {
         switch (pstate)
         {
            case PluginStateConstant.Loaded:
            case PluginStateConstant.Retry:
            case PluginStateConstant.Pending:
            case PluginStateConstant.Stopped:
            case PluginStateConstant.Stopping:
            case PluginStateConstant.StoppedRemotely:
            case PluginStateConstant.StoppedUnsafe:
               return true;
            case PluginStateConstant.Initialising:
            case PluginStateConstant.Success:
            case PluginStateConstant.Failure:
            case PluginStateConstant.Disabled:
            case PluginStateConstant.CannotBeStarted:
               return false;
         }

         throw new Exception();
      }
   }

   internal class Dumper: TNodeWalker
   {
      private string mKey;

      public Dumper(string key)
      {
         mKey = key;
      }

      public Dumper()
      {
         s.AppendLine("-----------------------------------");
      }

      public override bool LevelItem(INode node)
      {
         TNode2<FunctionList> n = node as TNode2<FunctionList>;

         if (n != null && n.Value != null)
         {
            // The indent is two spaces per level below the first: level 1 gets none and level 3
            // gets four.
            string value = "".PadLeft(2 * (mCurrentLevel - 1), ' ');
            value += n.Value.Name + " --> " + n.Value.PluginState.State.ToString();

            // With a key, each line also goes to Verboser under that key. The keyless constructor
            // instead starts the text with a separator line.
            if (!String.IsNullOrEmpty(mKey))
               Verboser.WriteLineInfo(mKey, value);

            s.AppendLine(value);
         }

         return base.LevelItem(node);
      }

      public string Text
      {
         get { return s.ToString(); }
      }

      private StringBuilder s = new StringBuilder();
   }

   internal class StartDone: TNodeWalker
   {
      public override bool LevelItem(INode node)
      {
         TNode2<FunctionList> n = node as TNode2<FunctionList>;

         if (n != null && n.Value != null)
         {
            // False flags a node still loading, starting, pending or stopped. Success, Failure,
            // Disabled and CannotBeStarted count as done.
            switch (n.Value.PluginState.State)
            {
               case PluginStateConstant.Loaded:
               case PluginStateConstant.Initialising:
               case PluginStateConstant.Retry:
               case PluginStateConstant.Pending:
               case PluginStateConstant.Stopped:
               case PluginStateConstant.Stopping:
               case PluginStateConstant.StoppedRemotely:
               case PluginStateConstant.StoppedUnsafe:
                  return false;
            }
         }

         return base.LevelItem(node);
      }
   }

   internal class StopDone: TNodeWalker
   {
      public override bool LevelItem(INode node)
      {
         TNode2<FunctionList> n = node as TNode2<FunctionList>;

         if (n != null && n.Value != null)
         {
            // A node still running or in transition makes the stop check false.
            switch (n.Value.PluginState.State)
            {
               case PluginStateConstant.Initialising:
               case PluginStateConstant.Success:
               case PluginStateConstant.Retry:
               case PluginStateConstant.Pending:
               case PluginStateConstant.Stopping:
                  return false;
            }
         }

         return base.LevelItem(node);
      }
   }

   internal class Connect: TNodeWalker
   {
      private PluginSharedProperties mSharedProperties;
      private Dictionary<PluginBase, FunctionList> mInstances = new Dictionary<PluginBase, FunctionList>();

      public Connect(PluginSharedProperties sharedProperties)
      {
         mSharedProperties = sharedProperties;
      }

      public Dictionary<PluginBase, FunctionList> Instances
      {
         get { return mInstances; }
      }

      public override bool LevelItem(INode node)
      {
         TNode2<FunctionList> n = node as TNode2<FunctionList>;

         if (n != null && n.Value != null)
         {
            switch (n.Value.PluginState.State)
            {
               // Only started nodes get an instance. The chain passed in is the parent's
               // ParentPluginStates, then the parent's state, then this node's state, so ancestors
               // above the parent come from what the parent already holds.
               case PluginStateConstant.Success:
                  List<PluginState> dependencies = new List<PluginState>();

                  TNode2<FunctionList> parent = n.Parent as TNode2<FunctionList>;
                  if (parent != null && parent.Value != null)
                  {
                     dependencies.AddRange(parent.Value.PluginState.ParentPluginStates);
                     dependencies.Add(parent.Value.PluginState);
                  }
                  dependencies.Add(n.Value.PluginState);

                  mInstances.Add(n.Value.CreateNewInstance(new ConnectParameters(mSharedProperties, dependencies.ToArray())), n.Value);
                  break;
            }
         }

         return base.LevelItem(node);
      }
   }

   internal class  Disconnect: TNodeWalker
   {
      private List<FunctionList> mInstances = new List<FunctionList>();

      public Disconnect(List<FunctionList> instances)
      {
         mInstances = instances;
      }

      public override bool LevelItem(INode node)
      {
         TNode2<FunctionList> n = node as TNode2<FunctionList>;

         if (n != null && n.Value != null)
         {
            switch (n.Value.PluginState.State)
            {
               case PluginStateConstant.Success:
                  List<PluginState> dependencies = new List<PluginState>();

                  TNode2<FunctionList> parent = n.Parent as TNode2<FunctionList>;
                  if (parent != null && parent.Value != null)
                  {
                     dependencies.AddRange(parent.Value.PluginState.ParentPluginStates);
                     dependencies.Add(parent.Value.PluginState);
                  }
                  dependencies.Add(n.Value.PluginState);

                  break;
            }
         }

         return base.LevelItem(node);
      }
   }
}

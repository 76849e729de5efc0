namespace Google.Maps.TileLoading
{
  using System;
  using System.Collections.Generic;
  using Google.Maps.Coord;
  using Google.Maps.Util;

  /// <summary>
  /// Data structure that manages a queue of tile identifiers, sorted by
  /// priority. Supports quick prioritization, stalling, and marking of items.
  /// </summary>
  /// <remarks>
  ///   <para>
  ///   A token is added with default priority through <see cref="Add"/>. The
  ///   token's priority can be modified through <see cref="Token.Prioritize"/>.
  ///   When finished, the token must be destroyed via
  ///   <see cref="Token.Release"/>. At any time calling
  ///   <see cref="Token.IsActive"/> returns <c>true</c> exactly for all tokens
  ///   with highest priority, limited to the given maximum number.
  ///   </para>
  ///   <para>
  ///   A queue supports marking for faster re-prioritization. <see cref="MarkPriorityTail"/>
  ///   marks the current head of the queue. The <see cref="Token.Prioritize"/> method
  ///   then moves tokens in front of the marked position.
  ///   </para>
  ///   <para>
  ///   A token can also be stalled by calling <see cref="Token.Stall"/>.
  ///   This temporarily removes the token from the active tokens and gives its place to
  ///   the next token. The stall effect is removed via <see cref="Token.Unstall"/>.
  ///   </para>
  /// </remarks>
  internal sealed class TilePriorityQueue
  {
    public TilePriorityQueue(int maxActive)
    {
      this.MaxActiveTokens = maxActive;
    }

    public enum TokenState
    {
      Idle,
      Active,
      Stalled
    }

    public int Count => this.List.Count;

    /// <summary>
    /// Adds a new element with the given coordinate and default priority.
    /// </summary>
    /// <returns>The added token.</returns>
    public Token Add(TileCoord coord)
    {
      // Goes in front of the mark when one is set, so a newly added tile outranks tokens that have
      // not been re-prioritized since the last mark.
      return AddTokenForCoord(coord, true);
    }

    /// <summary>
    /// Adds a new element with the given coordinate and default priority below the mark.
    /// </summary>
    /// <returns>The added token.</returns>
    public Token AddLast(TileCoord coord)
    {
      // Always appended at the very end, behind every unmarked token, so a tile added here is
      // activated last.
      return AddTokenForCoord(coord, false);
    }

    private Token AddTokenForCoord(TileCoord coord, bool beforePriorityTail)
    {
      // Each coordinate may hold at most one token; a second Add for the same tile throws instead
      // of replacing the first.
      if (this.CoordIndex.ContainsKey(coord))
      {
        throw new ArgumentException(coord + " already in TilePriorityQueue");
      }

      var token = new Token(this, coord);

      // A new token becomes active at once only while there is spare capacity, even if it lands at
      // the tail; otherwise it waits as Idle until ActivateMoreTokens reaches it in list order.
      if (this.ActiveTokens < this.MaxActiveTokens)
      {
        token.State = TokenState.Active;
        this.ActiveTokens += 1;
      }

      if (beforePriorityTail && this.PriorityTail != null)
      {
        token.Node = this.List.AddBefore(this.PriorityTail, token);
      }
      else
      {
        token.Node = this.List.AddLast(token);
      }
      this.CoordIndex.Add(coord, token);
      return token;
    }

    /// <summary>
    /// Returns the token with the given coordinate if available.
    /// </summary>
    public Token Get(TileCoord coord)
    {
      Token result;
      this.CoordIndex.TryGetValue(coord, out result);
      return result;
    }

    /// <summary>
    /// Removes the given token. If the token was active, activates the next idle tokens.
    /// </summary>
    public void Remove(Token token)
    {
      // The mark must advance before the node is unlinked, or PriorityTail would point at a node
      // no longer in the list. If the removed node was the last one, the mark becomes null.
      if (token.Node == this.PriorityTail)
      {
        this.PriorityTail = this.PriorityTail.Next;
      }
      // Capture this before removal, because an active token's slot has to be freed and handed to
      // the next idle token.
      bool active = token.Node.Value.IsActive();
      this.List.Remove(token.Node);
      this.CoordIndex.Remove(token.Coord);
      if (active)
      {
        this.ActiveTokens -= 1;
        this.ActivateMoreTokens();
      }
    }

    /// <summary>
    /// Moves the given token in front of the priority tail.
    /// </summary>
    public void Prioritize(Token token)
    {
      // A token sitting on the mark is already in front of all remaining marked tokens, so moving
      // the mark past it is enough. Example: list A(mark),B,C; Prioritize(A) leaves the order and
      // moves the mark to B.
      if (token.Node == this.PriorityTail)
      {
        this.PriorityTail = this.PriorityTail.Next;
        return;
      }
      // Re-inserting the same node object keeps token.Node valid, so no reassignment is needed.
      // Only the order changes; active states are not recomputed here.
      this.List.Remove(token.Node);
      if (this.PriorityTail != null)
      {
        this.List.AddBefore(this.PriorityTail, token.Node);
      }
      else
      {
        this.List.AddLast(token.Node);
      }
    }

    /// <summary>
    /// Marks the current head of the queue as the priority tail.
    /// </summary>
    public void MarkPriorityTail()
    {
      // On an empty list the mark becomes null, which makes later Add and Prioritize fall back to
      // appending.
      this.PriorityTail = this.List.First;
    }

    /// <summary>
    /// Sets the number of maximum active tokens.
    /// </summary>
    public void SetMaxActiveTokens(int maxActiveTokens)
    {
      // When the limit is lowered, already active tokens stay active; the count is only prevented
      // from growing until enough of them are released or stalled.
      if (maxActiveTokens != this.MaxActiveTokens)
      {
        this.MaxActiveTokens = maxActiveTokens;
        this.ActivateMoreTokens();
      }
    }

    /// <summary>
    /// Removes the token from the active tokens
    /// </summary>
    private void Stall(Token token)
    {
      // Stalling an Idle token only takes it out of the candidates for activation; the active
      // count changes only when an active token is stalled.
      bool wasActive = token.IsActive();
      token.State = TokenState.Stalled;
      if (wasActive)
      {
        this.ActiveTokens -= 1;
        this.ActivateMoreTokens();
      }
    }

    /// <summary>
    /// Add the token to the active tokens
    /// </summary>
    private void Unstall(Token token)
    {
      // An unstalled token goes back to Idle, not straight to Active, so it has to compete again
      // by list position for a free slot.
      if (token.IsStalled())
      {
        token.State = TokenState.Idle;
        this.ActivateMoreTokens();
      }
    }

    /// <summary>
    /// Removes the active state to the token if there is a token for the given tile
    /// </summary>
    public void Stall(TileCoord coord)
    {
      Token token;
      this.CoordIndex.TryGetValue(coord, out token);
      if (token != null)
      {
        // The token's own Stall already calls ActivateMoreTokens when a slot is freed, so this
        // second call finds nothing more to do.
        token.Stall();
        this.ActivateMoreTokens();
      }
    }

    /// <summary>
    /// Add the active state to the token if there is a token for the given tile
    /// </summary>
    public void Unstall(TileCoord coord)
    {
      Token token;
      this.CoordIndex.TryGetValue(coord, out token);
      if (token != null)
      {
        token.Unstall();
        this.ActivateMoreTokens();
      }
    }

    /// <summary>
    /// Returns true if the token for the given coordinate is active
    /// </summary>
    public bool IsActive(TileCoord coord)
    {
      Token token;
      this.CoordIndex.TryGetValue(coord, out token);
      if (token != null)
      {
        return token.IsActive();
      }
      return false;
    }

    /// <summary>
    /// Tries to activate as many tokens as possible.
    /// </summary>
    private void ActivateMoreTokens()
    {
      // Walks from the head, so free slots are filled in queue order. Active and stalled tokens
      // are skipped but do not stop the scan.
      foreach (Token token in this.List)
      {
        if (this.ActiveTokens >= this.MaxActiveTokens)
        {
          break;
        }

        if (token.State == TokenState.Active || token.State == TokenState.Stalled)
        {
          continue;
        }
        token.State = TokenState.Active;
        this.ActiveTokens += 1;
      }
    }

    /// <summary>
    /// A token that is held to keep an element in the queue
    /// as well as to perform operations on it. 
    /// </summary>
    public class Token
    {
      public Token(TilePriorityQueue queue, TileCoord coord)
      {
        this.Queue = queue;
        this.Coord = coord;
        this.State = TokenState.Idle;
      }

      /// <summary>
      /// Moves this tile element in front of the priority tail of the queue.
      /// </summary>
      public void Prioritize()
      {
        this.Queue.Prioritize(this);
      }

      /// <summary>
      /// Releases the reference held by this token. The token must not be used
      /// after this call.
      /// </summary>
      public void Release()
      {
        this.Queue.Remove(this);
      }

      /// <summary>
      /// Removes the token from the active tokens
      /// </summary>
      public void Stall()
      {
        this.Queue.Stall(this);
      }

      /// <summary>
      /// Add the token to the active tokens
      /// </summary>
      public void Unstall()
      {
        this.Queue.Unstall(this);
      }

      /// <summary>
      /// Returns true if the status of this token is stalled
      /// </summary>
      public bool IsStalled()
      {
        return this.State == TokenState.Stalled;
      }

      /// <summary>
      /// Returns true if the status of this token is active
      /// </summary>
      public bool IsActive()
      {
        return this.State == TokenState.Active;
      }

      /// <summary>
      /// Released tokens keep these references; after Release the Node is detached and must not be
      /// passed back to the queue.
      /// </summary>
      public readonly TilePriorityQueue Queue;
      public readonly TileCoord Coord;
      public LinkedListNode<Token> Node;
      public TokenState State;
    }

    private readonly LinkedList<Token> List
        = new LinkedList<Token>();

    private readonly Dictionary<TileCoord, Token> CoordIndex
        = new Dictionary<TileCoord, Token>();

    [VisibleForTesting]
    internal LinkedListNode<Token> PriorityTail;

    private int ActiveTokens;
    private int MaxActiveTokens;
  }
}

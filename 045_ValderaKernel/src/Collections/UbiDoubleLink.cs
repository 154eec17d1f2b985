/*
 * Base for nodes of a circular doubly linked ring. A new node points to itself, LinkAfter and
 * LinkBefore splice it in next to another node, and Unlink takes it out and makes it a ring of one
 * again.
 */
namespace Valdera.Kernel.Collections
{
  public abstract class UbiDoubleLink
  {
    private UbiDoubleLink _prev;
    private UbiDoubleLink _next;

    protected internal UbiDoubleLink()
    {
      this._prev = this;
      this._next = this;
    }

    protected internal UbiDoubleLink PreviousLink => this._prev;

    protected internal UbiDoubleLink NextLink => this._next;

    public void LinkAfter(UbiDoubleLink link)
    {
      // Assumes this node is alone; a ring it already belonged to would keep pointing at it.
      UbiDoubleLink next = link._next;
      this._prev = link;
      this._next = next;
      link._next = this;
      next._prev = this;
    }

    public void LinkBefore(UbiDoubleLink link) => this.LinkAfter(link._prev);

    public void Unlink()
    {
      this._next._prev = this._prev;
      this._prev._next = this._next;
      this._next = this;
      this._prev = this;
    }
  }
}

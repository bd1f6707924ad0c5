/*
 * Shows or hides the operating system cursor through Unity's Cursor.visible flag.
 */
using UnityEngine;

namespace SolreTec.Common.Tools
{
  public static class CursorUtils
  {
    public static void EnableCursor()
    {
      Cursor.visible = true;
    }
    
    public static void DisableCursor()
    {
      Cursor.visible = false;
    }
  }
}

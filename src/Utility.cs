/*
 * Static helpers for a grid floor on the XZ plane. They convert between world positions, half-unit
 * cell centres and short cell ids. They step one cell along a facing and check bounds and rocks.
 * Other helpers set transform axes, delete folders, split strings and test a drag threshold. Every
 * method runs its XLua hotfix delegate instead of its C# body when that delegate is set. Several
 * helpers write into the shared static scratch vectors and return them by value, so any later call
 * overwrites what those fields hold.
 */
using System;
using System.IO;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public static class Utility
{
    /// <summary>
    /// Each field holds an optional XLua hotfix delegate for the method of the same name; the
    /// Hotfix1 fields belong to the second overload.
    /// </summary>
    private static DelegateBridge __Hotfix0_Projection;
    private static DelegateBridge __Hotfix1_Projection;
    private static DelegateBridge __Hotfix0_SetPositionX;
    private static DelegateBridge __Hotfix0_SetPositionY;
    private static DelegateBridge __Hotfix0_SetPositionZ;
    private static DelegateBridge __Hotfix0_GetXZPostion;
    private static DelegateBridge __Hotfix0_DeleteFolderFile;
    private static DelegateBridge __Hotfix0_DeleteFolder;
    private static DelegateBridge __Hotfix0_Split;
    private static DelegateBridge __Hotfix0_GetCellPostion;
    private static DelegateBridge __Hotfix1_GetCellPostion;
    private static DelegateBridge __Hotfix0_GetCellDirection;
    private static DelegateBridge __Hotfix0_IsOutBoundsOrRock;
    private static DelegateBridge __Hotfix0_IsOutBounds;
    private static DelegateBridge __Hotfix0_RestrictPosInFloor;
    private static DelegateBridge __Hotfix0_IdConvertToCell3;
    private static DelegateBridge __Hotfix0_IdConvertToCell;
    private static DelegateBridge __Hotfix0_CellConvertToId;
    private static DelegateBridge __Hotfix0_IsDevelop;
    private static DelegateBridge __Hotfix0_IsDragButton;

    /// <summary>
    /// Scratch vectors that Projection, GetCellPostion, GetCellDirection and the IdConvert methods
    /// overwrite on every call.
    /// </summary>
    public static Vector2 m_vTempVector2 = Vector2.zero;
    public static Vector3 m_vTempVector3 = Vector3.zero;

    public static Vector3 Projection(this Vector2 vec)
    {
        DelegateBridge bridge = __Hotfix0_Projection;
        if (bridge != null)
        {
            return bridge.__Gen_Delegate_Imp53(vec);
        }
        // Maps a 2D (x, y) onto the floor plane as (x, 0, y).
        m_vTempVector3.x = vec.x;
        m_vTempVector3.y = 0f;
        m_vTempVector3.z = vec.y;
        return m_vTempVector3;
    }

    public static Vector2 Projection(this Vector3 vec)
    {
        DelegateBridge bridge = __Hotfix1_Projection;
        if (bridge != null)
        {
            return bridge.__Gen_Delegate_Imp54(vec);
        }
        // Inverse of the other overload: keeps x and z and drops the height.
        m_vTempVector2.x = vec.x;
        m_vTempVector2.y = vec.z;
        return m_vTempVector2;
    }

    public static void SetPositionX(this Transform tran, float x)
    {
        DelegateBridge bridge = __Hotfix0_SetPositionX;
        if (bridge != null)
        {
            bridge.__Gen_Delegate_Imp40(tran, x);
        }
        else
        {
            // Transform.position returns a copy, so the axis is edited on a local and then written
            // back.
            Vector3 position = tran.position;
            position.x = x;
            tran.position = position;
        }
    }

    public static void SetPositionY(this Transform tran, float y)
    {
        DelegateBridge bridge = __Hotfix0_SetPositionY;
        if (bridge != null)
        {
            bridge.__Gen_Delegate_Imp40(tran, y);
        }
        else
        {
            Vector3 position = tran.position;
            position.y = y;
            tran.position = position;
        }
    }

    public static void SetPositionZ(this Transform tran, float z)
    {
        DelegateBridge bridge = __Hotfix0_SetPositionZ;
        if (bridge != null)
        {
            bridge.__Gen_Delegate_Imp40(tran, z);
        }
        else
        {
            tran.position = new Vector3(tran.position.x, tran.position.y, z);
        }
    }

    public static Vector3 GetXZPostion(this Transform tran)
    {
        DelegateBridge bridge = __Hotfix0_GetXZPostion;
        if (bridge != null)
        {
            return bridge.__Gen_Delegate_Imp55(tran);
        }
        Vector3 position = tran.position;
        position.y = 0f;
        return position;
    }

    public static void DeleteFolderFile(string dir)
    {
        DelegateBridge bridge = __Hotfix0_DeleteFolderFile;
        if (bridge != null)
        {
            bridge.__Gen_Delegate_Imp15(dir);
        }
        else
        {
            // Empties dir but leaves dir itself. Files are deleted, and subfolders are emptied
            // recursively before Directory.Delete, which needs an empty folder.
            foreach (string sEntry in Directory.GetFileSystemEntries(dir))
            {
                if (File.Exists(sEntry))
                {
                    FileInfo pFileInfo = new FileInfo(sEntry);
                    // Flags are tested through their text, so any combination that includes
                    // ReadOnly is reset to Normal; File.Delete throws on read-only files.
                    if (pFileInfo.Attributes.ToString().IndexOf("ReadOnly") != -1)
                    {
                        pFileInfo.Attributes = FileAttributes.Normal;
                    }
                    File.Delete(sEntry);
                }
                else
                {
                    DirectoryInfo pDirectoryInfo = new DirectoryInfo(sEntry);
                    if (pDirectoryInfo.GetFileSystemInfos().Length != 0)
                    {
                        DeleteFolderFile(pDirectoryInfo.FullName);
                    }
                    Directory.Delete(sEntry);
                }
            }
        }
    }

    public static void DeleteFolder(string pDeleteDirectory)
    {
        DelegateBridge bridge = __Hotfix0_DeleteFolder;
        if (bridge != null)
        {
            bridge.__Gen_Delegate_Imp15(pDeleteDirectory);
        }
        else if (Directory.Exists(pDeleteDirectory))
        {
            // Deletes the Unity .meta file beside the folder and then the whole tree; File.Delete
            // does not throw when that file is absent.
            File.Delete(pDeleteDirectory + ".meta");
            Directory.Delete(pDeleteDirectory, true);
        }
    }

    public static string[] Split(string sString, string sSeparator)
    {
        DelegateBridge bridge = __Hotfix0_Split;
        if (bridge != null)
        {
            return bridge.__Gen_Delegate_Imp56(sString, sSeparator);
        }
        // Splits on the whole separator and keeps empty entries, e.g. "a,,b" on "," yields three
        // parts.
        return sString.Split(new string[] { sSeparator }, StringSplitOptions.None);
    }

    public static Vector2 GetCellPostion(this Transform tran)
    {
        DelegateBridge bridge = __Hotfix0_GetCellPostion;
        if (bridge != null)
        {
            return bridge.__Gen_Delegate_Imp57(tran);
        }
        return tran.position.GetCellPostion();
    }

    public static Vector2 GetCellPostion(this Vector3 vPos)
    {
        DelegateBridge bridge = __Hotfix1_GetCellPostion;
        if (bridge != null)
        {
            return bridge.__Gen_Delegate_Imp54(vPos);
        }
        // Snaps world X and Z to the centre of their unit cell. The int cast truncates toward
        // zero, so the sign decides which way the half is added. For example, 2.7 becomes 2.5,
        // -2.7 becomes -2.5, and exactly 0 becomes -0.5.
        float x = vPos.x;
        float y = vPos.z;
        if (x > 0f)
        {
            x = ((int) x) + 0.5f;
        }
        else
        {
            x = ((int) x) - 0.5f;
        }
        if (y > 0f)
        {
            y = ((int) y) + 0.5f;
        }
        else
        {
            y = ((int) y) - 0.5f;
        }
        m_vTempVector2.x = x;
        m_vTempVector2.y = y;
        return m_vTempVector2;
    }

    public static float GetCellDirection(this Transform tran, ref Vector2 vDir)
    {
        DelegateBridge bridge = __Hotfix0_GetCellDirection;
        if (bridge != null)
        {
            return bridge.__Gen_Delegate_Imp58(tran, ref vDir);
        }
        // Quantises yaw to four headings and steps one cell that way. From 45 to 135 is +x (90),
        // 135 to 225 is -z (180), and 225 to 315 is -x (270); anything else is +z (0). Shared
        // edges such as 135 take the earlier branch. Example: yaw 100 at cell (2.5, 3.5) stores
        // (3.5, 3.5) and returns 90.
        float y = tran.rotation.eulerAngles.y;
        m_vTempVector2 = tran.GetCellPostion();
        if ((y >= 45f) && (y <= 135f))
        {
            m_vTempVector2.x += 1f;
            y = 90f;
        }
        else if ((y >= 135f) && (y <= 225f))
        {
            m_vTempVector2.y -= 1f;
            y = 180f;
        }
        else if ((y >= 225f) && (y <= 315f))
        {
            m_vTempVector2.x -= 1f;
            y = 270f;
        }
        else
        {
            m_vTempVector2.y += 1f;
            y = 0f;
        }
        vDir = m_vTempVector2;
        return y;
    }

    public static bool IsOutBoundsOrRock(Vector2 vPos)
    {
        DelegateBridge bridge = __Hotfix0_IsOutBoundsOrRock;
        if (bridge != null)
        {
            return bridge.__Gen_Delegate_Imp59(vPos);
        }
        // A cell is blocked when the RTManager rock set holds it or it lies off the floor; the set
        // matches Vector2 values exactly, so cell centres must agree to the bit.
        return (RTManager.Instance.m_pRockHashSet.Contains(vPos) || IsOutBounds(vPos));
    }

    public static bool IsOutBounds(Vector2 vPos)
    {
        DelegateBridge bridge = __Hotfix0_IsOutBounds;
        if (bridge != null)
        {
            return bridge.__Gen_Delegate_Imp59(vPos);
        }
        // Inside means strictly between the negative and positive half sizes, truncated to int; a
        // value on the edge counts as out. For example, with a half width of 10, x 9.5 is inside
        // and x 10 is out.
        return (((((vPos.x > -(int) GameConst.HalfFloorWidth) && (vPos.x < (int) GameConst.HalfFloorWidth)) && (vPos.y > -(int) GameConst.HalfFloorHeight)) && (vPos.y < (int) GameConst.HalfFloorHeight)) ? false : true);
    }

    public static Vector3 RestrictPosInFloor(Vector3 vPos)
    {
        DelegateBridge bridge = __Hotfix0_RestrictPosInFloor;
        if (bridge != null)
        {
            return bridge.__Gen_Delegate_Imp2(vPos);
        }
        // Only coordinates past the truncated half size are moved, and they go to the outermost
        // cell centre (half size minus 0.5); y is never changed.
        if (vPos.x < -(int) GameConst.HalfFloorWidth)
        {
            vPos.x = -(GameConst.HalfFloorWidth - 0.5f);
        }
        if (vPos.x > (int) GameConst.HalfFloorWidth)
        {
            vPos.x = GameConst.HalfFloorWidth - 0.5f;
        }
        if (vPos.z < -(int) GameConst.HalfFloorHeight)
        {
            vPos.z = -(GameConst.HalfFloorHeight - 0.5f);
        }
        if (vPos.z > (int) GameConst.HalfFloorHeight)
        {
            vPos.z = GameConst.HalfFloorHeight - 0.5f;
        }
        return vPos;
    }

    public static Vector3 IdConvertToCell3(short id)
    {
        DelegateBridge bridge = __Hotfix0_IdConvertToCell3;
        if (bridge != null)
        {
            return bridge.__Gen_Delegate_Imp60(id);
        }
        // Ids count cells row by row from the negative corner, with 2*HalfFloorWidth cells per
        // row. The remainder gives the column and the truncated quotient gives the row, each
        // shifted to a cell centre. For example, with half sizes 10, id 25 gives x = 5-10+0.5 =
        // -4.5 and z = 1-10+0.5 = -8.5.
        m_vTempVector3.x = (id % (GameConst.HalfFloorWidth * 2f)) - GameConst.HalfFloorWidth + 0.5f;
        m_vTempVector3.y = 0f;
        m_vTempVector3.z = ((int) (id / (GameConst.HalfFloorWidth * 2f))) - GameConst.HalfFloorHeight + 0.5f;
        return m_vTempVector3;
    }

    public static Vector2 IdConvertToCell(short id)
    {
        DelegateBridge bridge = __Hotfix0_IdConvertToCell;
        if (bridge != null)
        {
            return bridge.__Gen_Delegate_Imp61(id);
        }
        // Same mapping as IdConvertToCell3, with the row returned as y.
        m_vTempVector2.x = (id % (GameConst.HalfFloorWidth * 2f)) - GameConst.HalfFloorWidth + 0.5f;
        m_vTempVector2.y = ((int) (id / (GameConst.HalfFloorWidth * 2f))) - GameConst.HalfFloorHeight + 0.5f;
        return m_vTempVector2;
    }

    public static short CellConvertToId(Vector2 vPos)
    {
        DelegateBridge bridge = __Hotfix0_CellConvertToId;
        if (bridge != null)
        {
            return bridge.__Gen_Delegate_Imp62(vPos);
        }
        // Inverse of IdConvertToCell: with half sizes 10, (-4.5, -8.5) gives (-5+10) + (-9+10)*20
        // = 25; the cast to short truncates any fraction.
        return (short) (((vPos.x - 0.5f) + GameConst.HalfFloorWidth) + ((vPos.y - 0.5f + GameConst.HalfFloorHeight) * (GameConst.HalfFloorWidth * 2f)));
    }

    public static bool IsDevelop()
    {
        DelegateBridge bridge = __Hotfix0_IsDevelop;
        if (bridge != null)
        {
            return bridge.__Gen_Delegate_Imp63();
        }
        // Returns false unless a hotfix delegate supplies a different answer.
        return false;
    }

    public static bool IsDragButton(Vector2 vAxis)
    {
        DelegateBridge bridge = __Hotfix0_IsDragButton;
        if (bridge != null)
        {
            return bridge.__Gen_Delegate_Imp59(vAxis);
        }
        // Axis input counts as a drag only once its length exceeds 0.4.
        return (vAxis.magnitude > 0.4f);
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Tools;
using GGExplorer.Common;
using gartenix.Calc;
using gartenix.Calc.Geometry2;
using gartenix.Core;
using gartenix.GL;

namespace GGExplorer.Client.Map
{
  /// <summary>
  /// Базовый класс мапы
  /// </summary>
  internal abstract class MapBase : Panel, ICmdClient
  {
    #region константы
    /// <summary>
    /// График первоначального отображения
    /// </summary>
    public const int ZIndexBackground = 0;
    /// <summary>
    /// График первоначального отображения зон (главным образом, важно в Open GL)
    /// </summary>
    public const int ZIndexZone = 85;
    /// <summary>
    /// График первоначального отображения маршрутов
    /// </summary>
    public const int ZIndexRoute = 90;
    /// <summary>
    /// График первоначального отображения контейнера для обьектов
    /// </summary>
    public const int ZIndexMapMark = 93;
    /// <summary>
    /// График первоначального отображения контейнера для обьектов
    /// </summary>
    public const int ZIndexGasStation = 95;
    /// <summary>
    /// График первоначального отображения параметров дорог, маршрутов в маршруте etc
    /// </summary>
    public const int ZIndexPath = 100;
    /// <summary>
    /// График первоначального отображения местоположения объектов
    /// </summary>
    public const int ZIndexTracker = 110;
    /// <summary>
    /// График первоначального отображения местоположения
    /// </summary>
    public const int ZIndexCursor = 120;
    /// <summary>
    /// График первоначального отображения дистанции
    /// </summary>
    public const int ZIndexDistMeasure = 130;
    /// <summary>
    /// График первоначального отображения выпрыгивающих контролов вроде MapMark
    /// </summary>
    public const int ZIndexPopup = 200;
    /// <summary>
    /// Interval in milliseconds of the pan animation timer; each tick recomputes position and zoom
    /// from elapsed time, so a longer interval only lowers smoothness, not the duration.
    /// </summary>
    public const int MoveFrameTime = 50;
    #endregion
    #region поля
    #region ссылки на объекты
    #region коллекции
    /// <summary>
    /// Объекты, нанесенные на мапу. Маршруты, пути, зоны, гэс, технички и тп.
    /// </summary>
    protected readonly List<ICustomMapObject> mCustomObjects;
    #endregion
    protected ICustomMapObject mEditObject;
    /// <summary>
    /// Текущий объект, отрисовываемый мапой (не задумывалось, но по некоторым причинам
    /// необходимо для того чтобы определить какой объект отрисовывался во время возникновения ошибки GL)
    /// </summary>
    protected ICustomMapObject mCurrentDrawObject;
    #endregion
    #region таймеры
    protected Timer mRefreshTimer;
    #endregion
    #region флаги
    /// <summary>
    /// Set only for the span of mRefreshTimer_Tick so the re-entrant Refresh call paints for real
    /// instead of restarting the timer.
    /// </summary>
    private bool mRealRefresh;
    #endregion
    #region прочие
    /// <summary>
    /// Текущее контекстное меню мапы
    /// </summary>
    protected ContextMenuStrip mCurrentMenu;
    #region поля для анимации
    protected Timer mMoveTimer = new Timer();
    /// <summary>
    /// Duration of the pan in DateTime ticks (100 ns units); 20000000 is two seconds. CenterMap
    /// overwrites it from the user setting in seconds times 10000000.
    /// </summary>
    protected int mMoveMaxTime = 20000000;
    /// <summary>
    /// Direction is stored normalised and the length separately in mMoveDistance, so a tick places
    /// the centre at start plus direction times eased distance.
    /// </summary>
    protected Vector2F mMoveVector, mMoveStartVector, mMoveEndVector;
    protected long mMoveStartTime;
    protected float mMoveDistance;
    /// <summary>
    /// Both hold Zoom values once CenterMap has finished; the map zooms out toward mMoveNeedZoom
    /// mid-pan and is reset to mMoveInitZoom on the last tick.
    /// </summary>
    protected float mMoveInitZoom, mMoveNeedZoom;
    #endregion
    #region попытка показать маркер в место, куда нельзя перейти
    private VPopup mMapCenterFailPopup;
    #endregion
    #endregion
    #endregion

    #region конструкторы

    public MapBase(List<ICustomMapObject> pCustomObjects)
    {
      mCustomObjects = pCustomObjects;

      mRefreshTimer = new Timer();
      mRefreshTimer.Tick += mRefreshTimer_Tick;
      // One millisecond interval: Refresh calls made in a burst just restart a stopped timer, so
      // they merge into one paint on the next tick.
      mRefreshTimer.Interval = 1;

      mMoveTimer.Tick += mMoveTimer_Tick;

      // Registers for the commands listed in AcceptedCommands; Command ignores them while the
      // panel is hidden.
      Cmd.AddClient(this);
    }
    #endregion

    #region реализация IMap
    /// <summary>
    /// Тип мапы
    /// </summary>
    public abstract EMapType Type { get; }

    /// <summary>
    /// Скрыть мапу
    /// </summary>
    public virtual void HideMap()
    {
      Hide();
    }
    /// <summary>
    /// Центральные координаты мапы
    /// </summary>
    public abstract Vector2F CenterCoord { get; }
    /// <summary>
    /// Масштаб мапы
    /// </summary>
    public abstract float Zoom { get; set; }
    /// <summary>
    /// Определить, может ли мапа показать заданную точку
    /// </summary>
    /// <param name="pVector"></param>
    public abstract bool CanMoveTo(Vector2F pVector);
    /// <summary>
    /// Отцентровать мапу на геоскую координату
    /// </summary>
    /// <param name="pDot"></param>
    public virtual void CenterMap(Vector2F pDot)
    {
      if (pDot.IsEmpty)
      {
        return;
      }

      // Target already under the centre within rounding; skipping avoids a zero-length move whose
      // Normalize would divide by zero and give NaN.
      if ((pDot - CenterCoord).Length() < 0.00001f)
      {
        return;
      }

      if (!CanMoveTo(pDot))
      {
        // At most one failure popup is shown at a time; further attempts are dropped until it
        // closes and the handler clears the field.
        if (mMapCenterFailPopup == null)
        {
          mMapCenterFailPopup = new VPopup(ELogStatus.Info, 10000, "Неможливо відобразити мапу", "Вибрана точка не може бути показана поточною мапою. Завантажте іншу мапу або виберіть інший тип мап", true);
          mMapCenterFailPopup.OnClosed += mMapCenterFailPopup_OnClosed;
          return;
        }
        return;
      }

      if (HasCaps(EMapCaps.SmoothMove) && GGUser.Current.GuiSettings.MapMoveTime > 0)
      {
        mMoveMaxTime = (int)(GGUser.Current.GuiSettings.MapMoveTime * 10000000);
        mMoveTimer.Stop();
        mMoveStartTime = DateTime.Now.Ticks;
        mMoveStartVector = CenterCoord;
        mMoveVector = pDot - mMoveStartVector;
        mMoveDistance = mMoveVector.Length();
        mMoveVector = mMoveVector.Normalize();
        mMoveEndVector = pDot;
        // Works in inverted zoom (1 - Zoom) so the distance term grows toward 0.8. When it is
        // already 0.8 or more the zoom is kept unchanged through the pan.
        mMoveInitZoom = (1 - Zoom);
        if (mMoveInitZoom >= 0.8f)
        {
          mMoveNeedZoom = (mMoveInitZoom = 1f - mMoveInitZoom);
        }
        else
        {
          // Example: Zoom 0.6 gives inverted 0.4; a distance of 0.5 gives 0.4 + 0.4 * 0.5 / 2 =
          // 0.5, so the target Zoom is 0.5. Longer pans zoom out further, but never below Zoom
          // 0.2.
          mMoveNeedZoom = mMoveInitZoom + (0.8f - mMoveInitZoom) * mMoveDistance / 2f;
          mMoveInitZoom = 1 - mMoveInitZoom;
          mMoveNeedZoom = 1 - mMoveNeedZoom;
          if (mMoveNeedZoom < 0.2f)
          {
            mMoveNeedZoom = 0.2f;
          }
        }


        mMoveTimer.Interval = MoveFrameTime;
        mMoveTimer.Start();
      }
      else
      {
        CenterDotOnScreen(pDot);
      }
    }

    void mMapCenterFailPopup_OnClosed(object sender, EventArgs e)
    {
      mMapCenterFailPopup.OnClosed -= mMapCenterFailPopup_OnClosed;
      mMapCenterFailPopup = null;
    }

    void mMoveTimer_Tick(object sender, EventArgs e)
    {
      // Elapsed time in ticks; the animation runs on wall time, so a late timer tick skips ahead
      // rather than slowing the pan.
      double xDiff = DateTime.Now.Ticks - mMoveStartTime;
      if (xDiff < mMoveMaxTime)
      {
        double xDbl = 0;
        double xVar = 0;

        // Maps progress 0..1 onto -pi/2..pi/2; (sin + 1) / 2 then eases from 0 to 1, slow at both
        // ends. At half time it is 0.5, so the centre is halfway.
        xDbl = Math.PI * (double)(xDiff / mMoveMaxTime) - Math.PI / 2;

        xVar = (Math.Sin(xDbl) + 1) / 2;

        float xVct = (float)(mMoveDistance * xVar);

        Vector2F xVector = mMoveStartVector + mMoveVector * xVct;

        if (xVector.IsNaN)
        {
          CLog.Instance.AppendError("MapBase::mMoveTimer_Tick vector is NaN. Detail:{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|{9}|{10}", mMoveDistance, mMoveEndVector, mMoveInitZoom, mMoveMaxTime, mMoveNeedZoom, mMoveStartTime, mMoveStartVector, mMoveVector, xDbl, xVar, xVct);
        }
        CenterDotOnScreen(xVector);

        // Zoom follows sin over 0..0.9 pi, peaking at progress 0.56 and at the end still sin(0.9
        // pi), about 0.31 of the way out, which is why the final tick restores mMoveInitZoom.
        xDbl = (Math.PI) * (double)((xDiff / mMoveMaxTime) * .9d);
        xVar = Math.Sin(xDbl);
        Zoom = (float)(mMoveInitZoom - (mMoveInitZoom - mMoveNeedZoom) * xVar);
      }
      else
      {
        mMoveTimer.Stop();

        // Near enough snaps to the target; otherwise a new animated pan starts from where the map
        // ended up, back at the starting zoom so that the new pan takes it as its own.
        if ((CenterCoord - mMoveEndVector).Length() < 0.005)
        {
          CenterDotOnScreen(mMoveEndVector);
        }
        else
        {
          Zoom = mMoveInitZoom;
          CenterMap(mMoveEndVector);
        }
        Zoom = mMoveInitZoom;
      }
    }

    protected abstract void CenterDotOnScreen(Vector2F pDot);
    /// <summary>
    /// Отцентровать мапу на полный охват
    /// </summary>
    public abstract void CenterAllMap();
    /// <summary>
    /// Инициализация мапы
    /// </summary>
    public abstract void Init();
    /// <summary>
    /// Показать всплывающее меню
    /// </summary>
    /// <param name="pMenu">Меню</param>
    /// <param name="pLocationPx">Координаты показа меню мапы</param>
    public virtual void ShowContextMenu(ContextMenuStrip pMenu, Vector2F pLocationPx)
    {
      // Deferred to the UI message loop so the menu opens after the current mouse event finishes;
      // an open menu is closed first so only one stays tracked.
      this.BeginInvoke(new MethodInvoker(() =>
      {
        if (mCurrentMenu != null)
        {
          mCurrentMenu.Close();
        }
        mCurrentMenu = pMenu;
        mCurrentMenu.Closed += mCurrentMenu_Closed;
        mCurrentMenu.Show(PointToScreen((Point)pLocationPx));
      }));
    }

    void mCurrentMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
      mCurrentMenu = null;
    }
    /// <summary>
    /// Запустить дополнительный режим работы -
    /// мапа передает события в специальное меню ожидания выбора
    /// </summary>
    public abstract void StartSelectMapObject();
    /// <summary>
    /// Остановить дополнительный режим работы
    /// </summary>
    public abstract void StopSelectMapObject();
    /// <summary>
    /// Определить, поддерживает ли данная реализация мапы нужные возможности
    /// </summary>
    public abstract bool HasCaps(EMapCaps pCaps);

    /// <summary>
    /// Сделать скриншот
    /// </summary>
    public abstract Bitmap TakeScreenShot();
    /// <summary>
    /// Сохранить координаты текущего отображения мапы, для дальнейшего восстановления
    /// </summary>
    public abstract void SaveMapViewPort();

    #region вывод объектов мапы
    /// <summary>
    /// Переопределение Refresh
    /// </summary>
    public override void Refresh()
    {
      FMain.Instance.StartInvoke(
        () =>
        {
          if (mRealRefresh)
          {
            base.Refresh();
          }
          else
          {
            mRefreshTimer.Start();
          }
        });
    }

    void mRefreshTimer_Tick(object sender, EventArgs e)
    {
      mRefreshTimer.Stop();
      mRealRefresh = true;
      if (IsHandleCreated)
      {
        // Refresh is called again with mRealRefresh true, so this call reaches base.Refresh and
        // paints.
        FMain.Instance.InvokeMethod(new MethodInvoker(Refresh), new object[0]);
      }
      mRealRefresh = false;
    }
    /// <summary>
    /// Добавить меню для создания объектов
    /// </summary>
    /// <param name="pParentMenu"></param>
    /// <param name="pMousePosDg"></param>
    internal static void AppendCreateMenu(ContextMenuStrip pParentMenu, Vector2F pMousePosDg)
    {
      ToolStripMenuItem itmCreate = new ToolStripMenuItem("Створити");
      pParentMenu.Items.Add(itmCreate);

      ToolStripMenuItem xTempMenu = new ToolStripMenuItem("Зону");
      xTempMenu.Click += itmCreateZone_Click;
      // Every item carries the clicked position in degrees as Tag; the gas station and mark
      // handlers cast it back to Vector2F.
      xTempMenu.Tag = pMousePosDg;
      itmCreate.DropDownItems.Add(xTempMenu);

      xTempMenu = new ToolStripMenuItem("Маршрут");
      xTempMenu.Click += itmCreateRoute_Click;
      xTempMenu.Tag = pMousePosDg;
      itmCreate.DropDownItems.Add(xTempMenu);

      xTempMenu = new ToolStripMenuItem("АЗС");
      xTempMenu.Click += itmCreateGas_Click;
      xTempMenu.Tag = pMousePosDg;
      itmCreate.DropDownItems.Add(xTempMenu);

      xTempMenu = new ToolStripMenuItem("Мітку");
      xTempMenu.Click += itmCreateMark_Click;
      xTempMenu.Tag = pMousePosDg;
      itmCreate.DropDownItems.Add(xTempMenu);

      xTempMenu = new ToolStripMenuItem("Прокласти маршрут");
      xTempMenu.Click += itmTraceRoute_Click;
      xTempMenu.Tag = pMousePosDg;
      pParentMenu.Items.Add(xTempMenu);

      xTempMenu = new ToolStripMenuItem("Копіювати координати");
      xTempMenu.Click += itmCopyCoords_Click;
      xTempMenu.Tag = pMousePosDg;
      xTempMenu.ShortcutKeyDisplayString = "Alt+C";
      pParentMenu.Items.Add(xTempMenu);

    }

    static void itmTraceRoute_Click(object sender, EventArgs e)
    {
      // Route tracing starts only when nothing is being edited, because the map accepts one edited
      // object at a time.
      if (FMain.Instance.CurrentMap.EditingObject == null)
      {
        VVisicomRoute xFrm = new VVisicomRoute();
        xFrm.StartEdit(null, true);
      }
    }
    static void itmCopyCoords_Click(object sender, EventArgs e)
    {
      CopyCoords((Vector2F)((ToolStripMenuItem)sender).Tag);
    }

    public static void CopyCoords(Vector2F coords)
    {
      // Map points are Mercator; the clipboard text is world coordinates, Y then X separated by a
      // tab, with commas turned to dots so decimal format does not depend on culture.
      coords = GeoTools.MercatorToWorld(coords);
      string xOutputStr = string.Format("{0}\t{1}", coords.Y, coords.X).Replace(',', '.');
      Clipboard.SetText(xOutputStr);
      ToolTip xInfo = new ToolTip();
      xInfo.Show("Скопійовано: " + xOutputStr, FMain.Instance, Cursor.Position);
    }

    static void itmCreateZone_Click(object sender, EventArgs e)
    {
      GGZone xZone = new GGZone();
      xZone.StartEdit(null, true);
    }
    static void itmCreateRoute_Click(object sender, EventArgs e)
    {
      GGRoute xRoute = new GGRoute((GGRouteGroup)null);
      xRoute.StartEdit(null, true);
    }
    static void itmCreateGas_Click(object sender, EventArgs e)
    {
      GGGasStation xGas = new GGGasStation((GGGasProvider)null)
      {
        Location = (Vector2F)((ToolStripMenuItem)sender).Tag
      };
      xGas.StartEdit(null, true);
    }
    static void itmCreateMark_Click(object sender, EventArgs e)
    {
      GGMapMark xMark = new GGMapMark()
      {
        Location = (Vector2F)((ToolStripMenuItem)sender).Tag
      };
      xMark.StartEdit(null, true);
    }

    /// <summary>
    /// Отрисовка обьектов
    /// </summary>
    protected virtual void DrawCustomObjects()
    {
      // Objects are sorted before the degree matrix is applied, so the list order set here is the
      // paint order and, reversed, the hit-test order for events.
      GGTracker.ClearCache();
      SortObjects();
      ApplyDegreeMatrix();
      for (int i = 0; i < mCustomObjects.Count; i++)
      {
        mCurrentDrawObject = mCustomObjects[i];
        if (mCurrentDrawObject == null)
        {
          CLog.Instance.AppendWarning("Null object in mCustomObjects at {0}", i);
          continue;
        }
        if (!mCurrentDrawObject.CanDraw)
        {
          continue;
        }
        // The object under edit is drawn with its edit view; all others use the normal view.
        if (mCurrentDrawObject != EditingObject)
        {
          mCurrentDrawObject.DrawView();
        }
        else
        {
          mCurrentDrawObject.DrawEdit();
        }
        try
        {
          // Checked after each object so a graphics error is logged against the object that caused
          // it, and one failing object does not stop the rest.
          CheckError();
        }
        catch (Exception ex)
        {
          CLog.Instance.AppendError("Error drawing object type {0}, {1}", mCurrentDrawObject.GetType(), mCurrentDrawObject);
          CLog.Instance.AppendError(ex);
        }
      }
    }
    /// <summary>
    /// Отсортировать объекты мапы для правильной отрисовки
    /// </summary>
    private void SortObjects()
    {
      // Insertion sort in place, stable for equal keys, and fast when the list is already nearly
      // sorted from the last frame. A null entry here would throw on CompareTo, although the draw
      // loop skips nulls.
      for (int i = 1; i < mCustomObjects.Count; i++)
      {
        ICustomMapObject xVal = mCustomObjects[i];
        int j;
        for (j = i - 1; j >= 0 && mCustomObjects[j].CompareTo(xVal) > 0; j--)
        {
          mCustomObjects[j + 1] = mCustomObjects[j];
        }
        mCustomObjects[j + 1] = xVal;
      }
    }
    /// <summary>
    /// Передать событие объектам мапы вызовом делегата
    /// </summary>
    /// <param name="pMt">Делегат(метод)</param>
    /// <param name="pDgCoord">Координаты клика на мапе</param>
    /// <param name="pPxCoord"></param>
    /// <param name="pBtn">Кнопка</param>
    /// <returns>Если true, событие было "поглощено", дальше мапа его обрабатывать не должна</returns>
    protected bool PropagateEventToCustomObjects(MethodInfo pMt, Vector2F pDgCoord, Vector2F pPxCoord, MouseButtons pBtn)
    {
      // While an object is being edited, it alone receives events, with no hit test or enter and
      // leave handling.
      if (mEditObject != null)
      {
        return true.Equals(pMt.Invoke(mEditObject, new object[] { new MapMouseEventArgs(pDgCoord, pPxCoord, pBtn) }));
      }

      string xMethodName = pMt.ToString();

      MapMouseEventArgs xArgs = new MapMouseEventArgs(pDgCoord, pPxCoord, pBtn);
      object[] xInvokeParams = new object[1];
      xInvokeParams[0] = xArgs;
      //обходим в обратном порядке, т.к. объекты, которые отрисовали позже, необходимо первыми получить доступ к нарисованному
      for (int i = mCustomObjects.Count - 1; i >= 0; i--)
      {
        ICustomMapObject xObj = mCustomObjects[i];
        if (xObj == null)
        {
          continue;
        }
        bool xIsInside = xObj.IsInside(pPxCoord, pDgCoord);
        if (xIsInside)
        {
          // Enter and leave are raised only when the inside state changes. Objects behind the one
          // that consumed the event are not visited, so they keep their MouseOver flag.
          if (!xObj.MouseOver)
          {
            xObj.MouseOver = true;
            xObj.OnMouseEnter(xArgs);
          }
          //Обходим обьекты, если доходим до объекта, который отреагировал на событие - прерываем цикл
          if (true.Equals(pMt.Invoke(xObj, xInvokeParams)))
          {
            return true;
          }
        }
        else
        {
          if (xObj.MouseOver)
          {
            xObj.OnMouseLeave(xArgs);
            xObj.MouseOver = false;
          }
        }
      }

      // The method is matched by name; the create menu appears only for a right click that no
      // object consumed.
      if (pBtn == MouseButtons.Right && xMethodName.Contains("OnMouseClick"))
      {
        ContextMenuStrip xMenu = new ContextMenuStrip();
        AppendCreateMenu(xMenu, pDgCoord);
        ShowContextMenu(xMenu, pPxCoord);
      }

      return false;
    }
    /// <summary>
    /// Проверка на появление ошибок OpenGL, предлагается делать в методах, которые работают с объектами мапы,
    /// чтобы определить, "возбудил" ошибку какой объект
    /// </summary>
    public abstract void CheckError();
    /// <summary>
    /// Отобразить объекты заново
    /// </summary>
    protected virtual void DrawObjects()
    {
      DrawCustomObjects();
    }
    #endregion
    /// <summary>
    /// Определить координаты, начиная с которых работает допустимое отображение мапы
    /// </summary>
    public abstract Bounds2F GetGeoBounds();

    /// <summary>
    /// Получить координаты в пикселях
    /// </summary>
    /// <param name="pDegree"></param>
    public abstract Vector2F DegreeToPixel(Vector2F pDegree);
    /// <summary>
    /// Получить координаты в градусах
    /// </summary>
    /// <param name="pPixel"></param>
    public abstract Vector2F PixelToDegree(Vector2F pPixel);
    /// <summary>
    /// Получить "растояние в пикселях"
    /// </summary>
    /// <param name="pPixelSize"></param>
    public abstract float PixelToDegree(float pPixelSize);
    /// <summary>
    /// Получить "пикселы в растоянии"
    /// </summary>
    /// <param name="pDegreeSize"></param>
    public abstract float DegreeToPixel(float pDegreeSize);

    #region передвижение в пиксельных координатах

    /// <summary>
    /// Применить координатную матрицу
    /// </summary>
    public abstract void ApplyDegreeMatrix();
    /// <summary>
    /// Применить матрицу пиксельных координат.
    /// Техническая: в данной версии эта матрица для удобства соотвествует координатной (градусной матрице)
    /// </summary>
    public abstract void ApplyPixelMatrix();
    #endregion

    
    #region вывод
    /// <summary>
    /// Вывести изображение на мапу
    /// </summary>
    /// <param name="pLocation">Координаты в mercator</param>
    /// <param name="pImage">Текстура</param>
    /// <param name="pAlpha">Степень прозрачности</param>
    public abstract void DrawBitmap(Vector2F pLocation, MapImage pImage, float pAlpha, bool pCenter);
    /// <summary>
    /// Вывести полилинию на мапу
    /// </summary>
    /// <param name="pPolyline">Полилиния</param>
    public abstract void DrawPolyline(Polyline2F pPolyline);
    /// <summary>
    /// Вывести полигон на мапу
    /// </summary>
    /// <param name="pPolygon">Полигон</param>
    public abstract void DrawPolygon(Polygon2F pPolygon);
    /// <summary>
    /// Вывести линию на мапу
    /// </summary>
    /// <param name="pFrom">Точка начала</param>
    /// <param name="pTo">Точка окончания</param>
    public abstract void DrawLine(Vector2F pFrom, Vector2F pTo);
    /// <summary>
    /// Вывести круг на мапу
    /// </summary>
    /// <param name="pCenter">Центр</param>
    /// <param name="pRadius">Радиус</param>
    public abstract void DrawCircle(Vector2F pCenter, float pRadius);
    /// <summary>
    /// Вывести точку на мапу аля курсор
    /// </summary>
    /// <param name="pPoint">Точка начала</param>
    /// <param name="pSizePx"></param>
    public abstract void DrawPoint(Vector2F pPoint, float pSizePx);
    #endregion

    #region установки для отображения
    /// <summary>
    /// Установить цвет
    /// </summary>
    /// <param name="pColor">Цвет</param>
    public abstract void SetColor(ColorGL pColor);
    /// <summary>
    /// Установить маску для штриховки
    /// </summary>
    public abstract void SetBrushMask(ushort pMask);
    /// <summary>
    /// Установить ширину линии
    /// </summary>
    public abstract void SetLineWidth(int pWidth);
    #endregion

    /// <summary>
    /// Перезагрузить мапу
    /// </summary>
    public abstract void Reload();
    /// <summary>
    /// Поиск на мапе
    /// </summary>
    /// <param name="pInquiry"></param>
    public abstract void SearchOnMap(string pInquiry);

    public virtual bool SuppressRedraw { get; set; }

    public ICustomMapObject EditingObject
    {
      get
      { return mEditObject; }
    }

    #endregion

    public void SetCursor(Cursor c)
    {
      FMain.Instance.StartInvoke(() =>
      {
        if (this.Cursor != c)
        {
          this.Cursor = c;
        }
      });
    }

    #region реализация ICmdClient
    /// <summary>
    /// Передать событие объектам мапы вызовом делегата
    /// </summary>
    /// <param name="pMt">Делегат(метод)</param>
    /// <param name="pKey">Клавиша</param>
    protected bool PropagateEventToCustomObjects(MethodInfo pMt, Keys pKey)
    {
      if (mEditObject != null)
      {
        return true.Equals(pMt.Invoke(mEditObject, new object[] { new MapKeyEventArgs(pKey) }));
      }
      for (int i = mCustomObjects.Count - 1; i >= 0; i--)
      {
        ICustomMapObject xObj = mCustomObjects[i];
        if (xObj == null)
        {
          continue;
        }
        //Обходим обьекты, если доходим до объекта, который отреагировал на событие - прерываем цикл
        if (true.Equals(pMt.Invoke(xObj, new object[] { new MapKeyEventArgs(pKey) })))
        {
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Метод, выполняющий команду, принятую интерфейсом
    /// </summary>
    public virtual void Command(Cmd pCmd)
    {
      if (!Visible)
      {
        return;
      }
      switch (pCmd.Command)
      {
        case ECmd.MapObjectEditCancel:
        case ECmd.MapObjectEditDone:
          if (pCmd.MapObject == null)
          {
            break;
          }
          // Editing is cleared whichever object finished, as long as the command names one.
          mEditObject = null;
          Refresh();
          break;
        case ECmd.MapObjectEditStart:
          if (pCmd.MapObject == null)
          {
            break;
          }
          // A second object cannot start editing until the current one is finished or cancelled;
          // the same object may start again.
          if (mEditObject != null && mEditObject != pCmd.MapObject)
          {
            GGMessageBox.Info("Наразі редагується інший об'єкт. Завершіть редагування, а потім спробуйте ще раз");
            return;
          }
          mEditObject = pCmd.MapObject;
          Refresh();
          break;
        case ECmd.AppClosing:
          SaveMapViewPort();
          break;
      }
    }
    /// <summary>
    /// В данной версии интерфейса нуждается только в методах команд
    /// </summary>
    public virtual ECmd AcceptedCommands
    {
      get
      {
        return
        ECmd.MapObjectEditCancel |
        ECmd.MapObjectEditDone |
        ECmd.MapObjectEditStart |
        ECmd.AppClosing;
      }
    }
    #endregion

  }
}

using GGExplorer.Client.Properties;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace GGExplorer.Client.Controls.Bar
{
    /// <summary>
    ///  Докируемый WinAmp стиля бар красиво
    /// </summary>
    class WBar : System.Windows.Forms.Panel
    {
        

        #region enum EBarState
        /// <summary>
        ///  Возможное состояние бара
        /// </summary>
        protected enum EBarState
        {
            /// <summary>
            /// The first value is the default, so a new bar counts as expanded at its initial
            /// position.
            /// </summary>
            Expanded,
            Collapsed,
            ResizeWidth,
            ResizeHeight
        }
        #endregion

        #region Constants
        /// <summary>
        ///  Ширина загранично зоны для ресайза.
        /// </summary>
        private const int ResizeBorder = 5;
        /// <summary>
        ///  Размер стороны квадратика в текстурах окна
        /// </summary>
        private const int TextureSize = 19;
        #endregion

        #region Private Members
        /// <summary>
        ///  Состояние
        /// </summary>
        private EBarState mState;
        /// <summary>
        ///  Нужно ли авторолл
        /// </summary>
        private bool mAutoCollapse;
        /// <summary>
        ///  Радиус скруглиния окна
        /// </summary>
        private int mRoundRegionRadius = 30;
        /// <summary>
        ///  Куда dock'ается бар
        /// </summary>
        private AnchorStyles mOrientation = AnchorStyles.Top;
        /// <summary>
        ///  Нужно ли сворачать?
        /// </summary>
        private bool mNeedCollapse = true;
        /// <summary>
        ///   В какую сторону ресайзим
        /// </summary>
        private DockStyle mResizeDir;
        /// <summary>
        ///  Старая точка для расчёта новых размеров
        /// </summary>
        private Point mOldResizePoint;
        /// <summary>
        ///  Текстуры рамки бара
        /// </summary>
        private Image imgBarLeft;
        private Image imgBarRight;
        private Image imgBarTop;
        private Image imgBarBottom;
        private Image imgBarTopLeft;
        private Image imgBarTopRight;
        private Image imgBarBottomLeft;
        private Image imgBarBottomRight;
        /// <summary>
        ///  Текущий стиль бара
        /// </summary>
        private string mBarStyle;
        /// <summary>
        ///  Контейнер компонентов
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        ///  Таймер задержки перед сворачиванием
        /// </summary>
        private Timer tmrStartCollapse;
        /// <summary>
        ///  Таймер анимации сворачивания/разворачивания
        /// </summary>
        private Timer tmrExpandCollapse;
        /// <summary>
        ///  Кнопка контекстного меню
        /// </summary>
        private System.Windows.Forms.Button btnContext = new System.Windows.Forms.Button();
        #endregion

        #region Events
        /// <summary>
        ///  Когда выехлазит с краю обратно
        /// </summary>
        public event EventHandler OnStartExpand;
        /// <summary>
        ///  Когда полность приехал назад
        /// </summary>
        public event EventHandler OnEndExpand;
        /// <summary>
        ///  Когда уезжает назад за край
        /// </summary>
        public event EventHandler OnStartCollapse;
        /// <summary>
        ///  Когда полностью уехат за край
        /// </summary>
        public event EventHandler OnEndCollapse;
        /// <summary>
        ///  Контекст меню
        /// </summary>
        public event EventHandler OnContext;
        /// <summary>
        ///  Выполнил ресайз
        /// </summary>
        public event EventHandler OnResized;
        #endregion

        #region Constructor
        /// <summary>
        ///  Начальные изменения
        /// </summary>
        public WBar()
        {
            // InitializeComponent must run first, because the timers and the Resize and mouse
            // handlers it wires up are used by the property setters below.
            InitializeComponent();  // Инициализация компонентов
            // Defaults: 30 px stays in view when collapsed, and the bar moves 10 px per 10 ms
            // timer tick.
            CollapsedVisibleSize = 30;  // Свёрнуто видно
            CollapseStep = 10;  // Шаг свёртывания
            DoubleBuffered = true;  // Двойная буферизация

            // Кнопка для открытия контекстменюшки
            btnContext.Name = "btnContext"; // Имя
            btnContext.UseVisualStyleBackColor = false; // Использовать настройки общие фона
            btnContext.FlatStyle = FlatStyle.Flat;  // Без границ
            btnContext.FlatAppearance.BorderSize = 0;    // Без границ
            btnContext.FlatAppearance.MouseDownBackColor = Color.Transparent;   // без границ
            btnContext.FlatAppearance.MouseOverBackColor = Color.Transparent;   // без границ
            btnContext.BackColor = Color.Transparent;   // прозрачный
            btnContext.Margin = new Padding(0); // без прокладок
            btnContext.Width = 10;  // Ширина
            btnContext.Height = 10; // Высота
            btnContext.Text = "";   // Текста нет
            btnContext.Click += new EventHandler(btnContext_Click); // Подписываем на вызов контекстного меню
            // Adding the button raises OnControlAdded, so hovering over the button also counts as
            // being over the bar.
            Controls.Add(btnContext);   // Добавляем на себя
            MouseDown += WBar_MouseDown;    // Нажали кнопку
            MouseUp += WBar_MouseUp;    // Отпустили кнопку
            // Loads the Normal border textures. OnPaint draws them without a null check, so a
            // style must be set before the first paint.
            BarStyle = "Normal";    // Стиль
            BackColor = Color.FromArgb(255, 179, 177, 180); // Цвет окна
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Both timers are owned by components, so Dispose releases them.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tmrStartCollapse = new Timer(components);
            tmrExpandCollapse = new Timer(components);
            SuspendLayout();

            // Задержка перед сворачиванием
            tmrStartCollapse.Interval = 1000;
            tmrStartCollapse.Tick += new EventHandler(tmrStartCollapse_Tick);

            // Шаг анимации
            tmrExpandCollapse.Interval = 10;
            tmrExpandCollapse.Tick += new EventHandler(tmrExpandCollapse_Tick);

            Name = "WBar";
            Size = new Size(480, 71);
            MouseLeave += new EventHandler(WBar_MouseLeave);
            MouseMove += new MouseEventHandler(WBar_MouseMove);
            Resize += new EventHandler(WBar_Resize);
            MouseEnter += new EventHandler(WBar_MouseEnter);
            ResumeLayout(false);
        }
        #endregion

        #region Event Handlers

        #region btnContext_Click
        public void btnContext_Click(object sender, EventArgs e)
        {
            // The button only forwards the click. Showing any menu is left to the listeners of
            // OnContext.
            if (OnContext != null)
                OnContext(this, e);
        }
        #endregion
 
        #endregion

        #region Properties
        #region State
        /// <summary>
        ///  Состояния
        /// </summary>
        protected EBarState State
        {
            get { return mState; }
            set { mState = value; }
        }
        #endregion

        #region BarStyle
        /// <summary>
        ///  Стиль окна
        /// </summary>
        public string BarStyle
        {
            get { return mBarStyle;}
            set
            {
                // The style name is stored even if it matches no case. An unknown name keeps the
                // previous textures. The constructor sets "Normal" so the textures exist before
                // the first paint.
                mBarStyle = value;

                

                switch (mBarStyle)
                {
                    case "Normal":
                        imgBarBottom = Resources.barbottom;
                        imgBarBottomLeft = Resources.barbottomleft;
                        imgBarBottomRight = Resources.barbottomright;
                        imgBarLeft = Resources.barleft;
                        imgBarRight = Resources.barright;
                        imgBarTop = Resources.bartop;
                        imgBarTopLeft = Resources.bartopleft;
                        imgBarTopRight = Resources.bartopright;
                        break;
                    case "Highlight":
                        imgBarBottom = Resources.hbarbottom;
                        imgBarBottomLeft = Resources.hbarbottomleft;
                        imgBarBottomRight = Resources.hbarbottomright;
                        imgBarLeft = Resources.hbarleft;
                        imgBarRight = Resources.hbarright;
                        imgBarTop = Resources.hbartop;
                        imgBarTopLeft = Resources.hbartopleft;
                        imgBarTopRight = Resources.hbartopright;
                        break;
                }
            }
        }
        #endregion

        #region AutoCollapse
        /// <summary>
        ///  Нужно ли авторолл
        /// </summary>
        public bool AutoCollapse
        {
            get { return mAutoCollapse; }
            set
            {
                // Turning this on calls the leave handler right away. If the bar is expanded and
                // the cursor is already outside, the one-second delay starts without waiting for a
                // real MouseLeave.
                mAutoCollapse = value;
                if (mAutoCollapse)
                    WBar_MouseLeave(this, EventArgs.Empty);  // Сразу начинаем роллить
            }
        }
        #endregion

        #region CollapsedVisibleSize
        /// <summary>
        ///  Размер бара вне рабочей зоны
        /// </summary>
        public int CollapsedVisibleSize
        {
            get;
            set;
        }
        #endregion

        #region CollapseStep
        /// <summary>
        ///  Шаг за один вызов Timer'а
        /// </summary>
        public int CollapseStep
        {
            get;
            set;
        }
        #endregion

        #region MinWidth
        /// <summary>
        ///  Минимальная ширина
        /// </summary>
        public int MinWidth
        {
            get;
            set;
        }
        #endregion

        #region MaxWidth
        /// <summary>
        ///  Максимальная ширина
        /// </summary>
        public int MaxWidth
        {
            get;
            set;
        }
        #endregion

        #region MinHeight
        /// <summary>
        ///  Минимальная высота
        /// </summary>
        public int MinHeight
        {
            get;
            set;
        }
        #endregion

        #region MaxHeight
        /// <summary>
        ///  Максимальная высота
        /// </summary>
        public int MaxHeight
        {
            get;
            set;
        }
        #endregion

        #region EnableResizing
        /// <summary>
        ///  Включить ресайз?
        /// </summary>
        public bool EnableResizing
        {
            get;
            set;
        }
        #endregion
        
        #region ShowContextButton
        /// <summary>
        ///  Показывать кнопочку Contex'та?
        /// </summary>
        public bool ShowContextButton
        {
            get { return btnContext.Visible; }
            set { btnContext.Visible = value; }
        }
        #endregion

        #region Orientation
        /// <summary>
        ///  Ориентация меню
        /// </summary>
        public AnchorStyles Orientation
        {
            get { return mOrientation; }
            set
            {
                // The region depends on which edge is docked, so it is rebuilt straight away. Each
                // docking side uses the context-button arrow that points away from that edge.
                mOrientation = value;
                
                // The region is built from the current Width and Height. Changing orientation
                // before the final size is set is fine, because WBar_Resize rebuilds it again.
                SetRegionRoundRadius(mRoundRegionRadius);

                switch (mOrientation)
                {
                    case AnchorStyles.Top:
                        btnContext.BackgroundImage = Resources.btncontextdown;
                        break;
                    case AnchorStyles.Bottom:
                        btnContext.BackgroundImage = Resources.btncontextup;
                        break;
                    case AnchorStyles.Left:
                        btnContext.BackgroundImage = Resources.btncontextright;
                        break;
                    case AnchorStyles.Right:
                        btnContext.BackgroundImage = Resources.btncontextleft;
                        break;
                }
            }
        }
        #endregion

        #region RegionRoundRadius
        /// <summary>
        ///  Радиус скругления бара.
        /// </summary>
        public int RegionRoundRadius
        {
            get { return mRoundRegionRadius; }
            set
            {
                // The radius only takes effect through a region rebuild. Storing it happens inside
                // SetRegionRoundRadius.
                SetRegionRoundRadius(value);
            }
        }
        #endregion
        #endregion

        #region Protected
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);

            // Keeps the context button near a free corner after each size change. The offsets
            // assume the button's 10 px size set in the constructor.
            switch (mOrientation)
            {
                case AnchorStyles.Top:
                    btnContext.Left = Width - 15;
                    btnContext.Top = Height - 18;
                    break;
                case AnchorStyles.Bottom:
                    btnContext.Left = Width - 15;
                    btnContext.Top = 5;
                    break;
                case AnchorStyles.Left:
                    btnContext.Left =Width - 15;
                    btnContext.Top = Height - 17;
                    break;
                case AnchorStyles.Right:
                    btnContext.Left = 7;
                    btnContext.Top = Height - 15;
                    break;
            }
        }
        /// <summary>
        /// Hover and leave tracking must cover every nested child. Otherwise the cursor over a
        /// child would count as having left the bar and would start the collapse delay. This
        /// includes btnContext, which the constructor adds.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);

            SubscribeMouseLeaveRecursive(e.Control);
            SubscribeMouseEnterRecursive(e.Control);
            SubscribeMouseMoveRecursive(e.Control);

        }

        /// <summary>
        /// Subscribes the whole subtree as it exists now. Controls added later inside a child are
        /// not covered, because only this bar's OnControlAdded subscribes them.
        /// </summary>
        private void SubscribeMouseMoveRecursive(Control pControl)
        {
            pControl.MouseMove += WBar_MouseMove;
            foreach (Control vControl in pControl.Controls)
                SubscribeMouseMoveRecursive(vControl); 
        }

        private void SubscribeMouseEnterRecursive(Control pControl)
        {
            pControl.MouseEnter += WBar_MouseEnter;
            foreach (Control vControl in pControl.Controls)
                SubscribeMouseEnterRecursive(vControl); 
        }

        private void SubscribeMouseLeaveRecursive(Control pControl)
        {
            pControl.MouseLeave += WBar_MouseLeave;
            foreach (Control vControl in pControl.Controls)
                SubscribeMouseLeaveRecursive(vControl); 
        }

        /// <summary>
        /// Reverses OnControlAdded so that a removed control no longer drives this bar's expand and
        /// collapse.
        /// </summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);

            UnSubscribeMouseLeaveRecursive(e.Control);
            UnSubscribeMouseEnterRecursive(e.Control);
            UnSubscribeMouseMoveRecursive(e.Control);
        }

        private void UnSubscribeMouseEnterRecursive(Control pControl)
        {
            pControl.MouseEnter -= WBar_MouseEnter;
            foreach (Control vControl in pControl.Controls)
                UnSubscribeMouseEnterRecursive(vControl); 
        }

        private void UnSubscribeMouseMoveRecursive(Control pControl)
        {
            pControl.MouseMove -= WBar_MouseMove;
            foreach (Control vControl in pControl.Controls)
                UnSubscribeMouseMoveRecursive(vControl); 
        }

        private void UnSubscribeMouseLeaveRecursive(Control pControl)
        {
            pControl.MouseLeave -= WBar_MouseLeave;

            foreach (Control vControl in pControl.Controls)
                UnSubscribeMouseLeaveRecursive(vControl); 
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(    // Закрашиваем задний фон
                new SolidBrush(BackColor),  // Кашица
                e.ClipRectangle);   // В прямоугольнике окна, которое надо обновить
            
            // Tiling starts at the left of the clip rectangle and steps in TextureSize units. Each
            // tile is drawn whole, and the last one may reach past the clip, where GDI+ clips it.
            int vCurTop = e.ClipRectangle.X;    // Текущая позиция отрисовки от левого края

            //=====================//
            // TOP / BOTTOM
            //=====================//

            // Если нетолько вверх
            if (Orientation != AnchorStyles.Top)
            {
                // The top strip is only TextureSize high. Tiles are drawn only when the invalid
                // area reaches into it.
                if (e.ClipRectangle.Y < TextureSize) // Если нужно перерисовывать верх окна
                {
                    while (vCurTop < e.ClipRectangle.Right) // Пока не дорисуем до правого края
                    {
                        e.Graphics.DrawImageUnscaled(imgBarTop, vCurTop, 0);   // Отрисовка текстуры

                        vCurTop += TextureSize; // Сдвигаем позицию
                    }
                }
            }

            // Если еще не только вниз
            if (Orientation != AnchorStyles.Bottom)
            {
                vCurTop = e.ClipRectangle.X; // Левый край
                if (e.ClipRectangle.Bottom > Height - TextureSize) // Если нужно перерисовывать низ окна
                {
                    while (vCurTop < e.ClipRectangle.Right) // Пока не дорисуем до правого края
                    {
                        e.Graphics.DrawImage(imgBarBottom, vCurTop, Height - TextureSize); // Отрисовка текстуры

                        vCurTop += TextureSize; // Сдвигаем позицию
                    }
                }
            }

            // Если не только слева
            if (Orientation != AnchorStyles.Left)
            {
                vCurTop = e.ClipRectangle.Y;
                if (e.ClipRectangle.Left < TextureSize)
                {
                    while (vCurTop < e.ClipRectangle.Bottom)
                    {
                        e.Graphics.DrawImage(imgBarLeft, 0, vCurTop);
                        vCurTop += TextureSize;
                    }
                }
            }

            // Если не только справа
            if (Orientation != AnchorStyles.Right)
            {
                vCurTop = e.ClipRectangle.Y;
                if (e.ClipRectangle.Right > Width - TextureSize)
                {
                    while (vCurTop < e.ClipRectangle.Bottom)
                    {
                        e.Graphics.DrawImage(imgBarRight, Width - TextureSize, vCurTop);

                        vCurTop += TextureSize;
                    }
                }
            }

            // A corner piece is drawn only when neither edge it joins is the docked side. Corners
            // are drawn on every paint, whatever the clip area.
            if (Orientation != AnchorStyles.Top &&
                Orientation != AnchorStyles.Right)
                e.Graphics.DrawImageUnscaled(imgBarTopRight, Width - TextureSize, 0);
            if (Orientation != AnchorStyles.Top &&
                Orientation != AnchorStyles.Left)
                e.Graphics.DrawImageUnscaled(imgBarTopLeft, 0, 0);
            if (Orientation != AnchorStyles.Bottom &&
                Orientation != AnchorStyles.Right)
                e.Graphics.DrawImageUnscaled(imgBarBottomRight, Width - TextureSize, Height - TextureSize);
            if (Orientation != AnchorStyles.Bottom &&
                Orientation != AnchorStyles.Left)
                e.Graphics.DrawImageUnscaled(imgBarBottomLeft, 0, Height - TextureSize);
        }
        #endregion

        #region WBar_Resize
        /// <summary>
        /// Setting Width or Height here raises Resize again, so the method returns early. The
        /// second call then does the region rebuild and the notification. If MinWidth were larger
        /// than the current size on both axes, each pass fixes one axis.
        /// </summary>
        private void WBar_Resize(object sender, EventArgs e)
        {
            if (Width < MinWidth)
            {
                Width = MinWidth;
                return;
            }
            if (Height < MinHeight)
            {
                Height = MinHeight;
                return;
            }
            SetRegionRoundRadius(mRoundRegionRadius);

            // OnResized is not raised while a drag is in progress (ResizeWidth or ResizeHeight).
            // WBar_MouseUp raises it once when the drag ends.
            switch (mState)
            {
                case EBarState.Expanded:
                case EBarState.Collapsed:
                    if (OnResized != null)
                        OnResized(this, e);
                    break;
            }
        }
        #endregion

        #region SetRegionRoundRadius
        /// <summary>
        ///  Устанавливает регион для заокруления окна
        /// </summary>
        /// <param name="pRoundRegionRadius">Радиус для заокруления окна</param>
        private void SetRegionRoundRadius(int pRoundRegionRadius)
        {
            mRoundRegionRadius = pRoundRegionRadius; // Радиус скругления

            System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath(); // Линии, которые заполняют регион окна

            switch (this.Orientation) // Ориентация окна
            {
                case AnchorStyles.Top: // Если вверху
                    // Docked at the top, only the two bottom corners are rounded. The lines and
                    // arcs must follow each other in order so that CloseFigure produces one closed
                    // outline.
                    graphicsPath.AddLine(0, 0, Width, 0); // Верх
                    graphicsPath.AddLine(Width, 0, Width, Height - mRoundRegionRadius); // Правая сторона

                    graphicsPath.AddArc(Width - mRoundRegionRadius, Height - mRoundRegionRadius, mRoundRegionRadius, mRoundRegionRadius, 0, 90); // Правый нижний угол

                    graphicsPath.AddLine(Width - mRoundRegionRadius, Height, mRoundRegionRadius, Height); // Низ

                    graphicsPath.AddArc(0, Height - mRoundRegionRadius, mRoundRegionRadius, mRoundRegionRadius, -270, 90); // Левый нижний угол

                    graphicsPath.CloseFigure(); // Заканчиваем фигуру
                    break;
                
                case AnchorStyles.Left: // Если слева
                    graphicsPath.AddLine(0, 0, Width - mRoundRegionRadius, 0); // Верх

                    graphicsPath.AddArc(Width - mRoundRegionRadius, 0, mRoundRegionRadius, mRoundRegionRadius, -90, 90); // Правый верхний угол
                    
                    graphicsPath.AddLine(Width, mRoundRegionRadius, Width, Height - mRoundRegionRadius); // Правая сторона

                    graphicsPath.AddArc(Width - mRoundRegionRadius, Height - mRoundRegionRadius, mRoundRegionRadius, mRoundRegionRadius, 0, 90); // Правый нижний угол

                    graphicsPath.AddLine(Width - mRoundRegionRadius, Height, 0, Height); // Низ

                    graphicsPath.CloseFigure(); // Закрыть фигрну
                    break;

                case AnchorStyles.Bottom: // Если снизу
                    graphicsPath.AddLine(0, Height, 0, mRoundRegionRadius); // Левая сторона

                    graphicsPath.AddArc(0, 0, mRoundRegionRadius, mRoundRegionRadius, 180, 90); // Левый верхний угол

                    graphicsPath.AddLine(mRoundRegionRadius, 0, Width - mRoundRegionRadius, 0); // Верх

                    graphicsPath.AddArc(Width - mRoundRegionRadius, 0, mRoundRegionRadius, mRoundRegionRadius, -90, 90); // Верхний правый угол

                    graphicsPath.AddLine(Width, mRoundRegionRadius, Width, Height); // Правая сторона

                    graphicsPath.CloseFigure(); // Закрыть фигуру
                    break;

                case AnchorStyles.Right: // Если справа
                    graphicsPath.AddLine(Width, 0, Width, Height); // Правая сторона

                    graphicsPath.AddLine(Width, Height, mRoundRegionRadius, Height); // Нижняя

                    graphicsPath.AddArc(0, Height - mRoundRegionRadius, mRoundRegionRadius, mRoundRegionRadius, -270, 90); // Левый нижний угол

                    graphicsPath.AddLine(0, Height - mRoundRegionRadius, 0, mRoundRegionRadius); // Левая сторона

                    graphicsPath.AddArc(0, 0, mRoundRegionRadius, mRoundRegionRadius, 180, 90); // Левый верхний угол

                    graphicsPath.CloseFigure(); // Закрыть фигуру
                    break;
            }

            // A new Region replaces the old one each time. The bar is repainted at once so the
            // borders follow the new shape.
            Region = new Region(graphicsPath);

            Refresh(); // Обновляем
        }
        #endregion
        #region Expand
        /// <summary>
        ///  Открыть бар
        /// </summary>
        public void Expand()
        {
            StartExpand();
        }
        #endregion

        #region Colapse
        /// <summary>
        ///  Закрыть бар
        /// </summary>
        public void Collapse()
        {
            StartCollapse();
        }
        #endregion

        #region WBar_MouseEnter
        private void WBar_MouseEnter(object sender, EventArgs e)
        {
            // Returning within the one-second delay cancels the collapse that MouseLeave
            // scheduled.
            tmrStartCollapse.Stop();    // Не начинаем сворачиваться. Мышка попала в область окна опять

            if (State == EBarState.Collapsed) // Если состояние свёрнуто
            {
                StartExpand();  // Начинаем разворачиваться
            }
        }
        #endregion

        #region private StartExpand
        /// <summary>
        ///  Разворачиваем бар
        /// </summary>
        private void StartExpand()
        {
            // While an animation is running this call is ignored. Entering the bar in the middle
            // of a collapse does not reverse it. Expansion starts on the next mouse event after
            // the collapse has finished.
            if (tmrExpandCollapse.Enabled)  // Если таймер уже запущен
                return;
            if (State != EBarState.Collapsed) // Если бар не свёрнут, то не надо его и разворачивать
                return;

            // State already reads Expanded as soon as the animation starts, not when it ends.
            // Checks on State elsewhere therefore see the target state during movement.
            State = EBarState.Expanded; // Изменяем состояние бара на "развёрнут"
            mNeedCollapse = false;  // Нужно развериуть бар
            
                if (OnStartExpand != null)
                    OnStartExpand(this, EventArgs.Empty);
           

            tmrExpandCollapse.Start(); // Запускаем таймер
        }
        #endregion

        #region WBar_MouseLeave
        /// <summary>
        /// Children raise MouseLeave when the cursor passes from one of them back to the bar, so
        /// the real cursor position is checked. The delay timer only starts once the cursor is
        /// outside the whole client area.
        /// </summary>
        private void WBar_MouseLeave(object sender, EventArgs e)
        {
            if (State != EBarState.Expanded)    // Если окно не полностью развёрнуто
                return; // Не начинаем ролл
            if (!AutoCollapse)  // Если на надо ролить бар
                return; // Тоже ничего не надо делать

            // MousePosition is in screen coordinates, so it is converted to client coordinates
            // before comparing it with ClientRectangle.
            if (!ClientRectangle.Contains(PointToClient(MousePosition)))    // Если мышка вне границ бара
            {
                tmrStartCollapse.Start();   // Запускаем начать копёрнуться
            }
        }
        #endregion

        #region StartCollapse
        /// <summary>
        ///  Свернуть бар
        /// </summary>
        private void StartCollapse()
        {
            // A hidden bar never starts collapsing. A pending delay tick after hiding does
            // nothing.
            if (!Visible)
                return;

            if (tmrExpandCollapse.Enabled)  // Если  таймер уже есть
                return; // Не делаем ничего

            if (State != EBarState.Expanded) // Если окно свёрнуто
                return; // Не ролим

            // State switches to Collapsed before the bar moves. A mouse move or mouse enter while
            // sliding out then calls StartExpand, which returns because the timer is still
            // running.
            State = EBarState.Collapsed; // Меняем состояние бара
            mNeedCollapse = true;   // Нууужно свернуться
            
                if (OnStartCollapse != null)    // Сообщаем, что надр
                    OnStartCollapse(this, EventArgs.Empty);

            tmrExpandCollapse.Start();  // Начинаем сворачиваться
        }
        #endregion

        #region RollHorisontal
        /// <summary>
        ///  Роллить горизонтально?
        /// </summary>
        protected bool RollHorisontal
        {
            // True for left or right docking, where the bar slides along X rather than Y.
            get { return Orientation == AnchorStyles.Right || Orientation == AnchorStyles.Left; }
        }
        #endregion

        #region WBar_MouseMove
        /// <summary>
        /// Any mouse movement over the bar or its children starts an expand while collapsed, in
        /// addition to MouseEnter. Moving over the strip that stays in view is therefore enough.
        /// </summary>
        private void WBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (State == EBarState.Collapsed) // Если мы свёрнуты
                StartExpand();  // Начинаем развёртывание

            Point p = PointToClient(MousePosition); // Получаем позицию мыши

            switch (mState) // Состояние бара
            {
                case EBarState.Expanded: // Развёрнуто полностью
                    if (!EnableResizing)    // Если ресайз не допустим
                        return; // Здесь е делаем ничего

                    SetResizeCursor(p); // Подсказывачем ресайз

                    break;
                case EBarState.ResizeHeight: // Меняем высоту
                case EBarState.ResizeWidth: // Меняем ширину
                    // mResizeDir is the edge chosen by SetResizeCursor on the last move before the
                    // button was pressed. The delta formulas below depend on how WBar_MouseDown
                    // stored mOldResizePoint for that edge.
                    switch (mResizeDir)
                    {
                        case DockStyle.Top: // Мы меняем верх
                            {
                                // For the top edge the bar itself moves by vSize. The cursor then
                                // lands at the same client Y as at the press, and the delta
                                // returns to zero. Example: pressed at y 2 and dragged 10 px up
                                // gives p.Y -8 and vSize 10. Height grows by 10 and Top drops by
                                // 10, so p.Y reads 2 again.
                                int vSize = mOldResizePoint.Y - p.Y;    // Приращение размера


                                switch (mOrientation)
                                {
                                    case AnchorStyles.Bottom:
                                    
                                        // A step that would cross MaxHeight or MinHeight is
                                        // dropped whole rather than clamped. The size stays
                                        // unchanged until the cursor comes back within range.
                                        // MaxHeight defaults to 0, so it must be set before height
                                        // can grow.
                                        if ((Height + vSize > MaxHeight) || (Height + vSize < MinHeight))   // Если выходим за рамки
                                            return;

                                        Height += vSize;    // Меняем размер
                                        Top -= vSize;   // Смещаем по вертикали
                                        break;

                                    case AnchorStyles.Left:
                                    case AnchorStyles.Right:
                                        // A side-docked bar grows on both ends at once, staying
                                        // centred on its old middle. The delta is doubled and Top
                                        // moves by half of it. Example: dragging the top edge up 5
                                        // px gives vSize 10, Height +10 and Top -5. Because of
                                        // integer division, an odd vSize shifts the bar by one
                                        // pixel less than half.
                                        vSize *= 2;
                                        if ((Height + vSize > MaxHeight) || (Height + vSize < MinHeight))   // Если выходим за рамки
                                            return;

                                        Height += vSize;    // Меняем размер
                                        Top -= vSize / 2;   // Смещаем по вертикали
                                        break;
                                }
                                
                                return;
                            }
                        case DockStyle.Bottom: // Мы меняем низ
                            {
                                // mOldResizePoint.Y holds the distance from the bottom edge at
                                // press time, not a coordinate. The delta is how far the cursor
                                // has moved away from that edge. Example: Height 100, pressed at y
                                // 98, so 2 is stored. Moving to y 110 gives 2 - (100 - 110) = 12,
                                // and Height becomes 112. After that, Height - p.Y is 2 again, so
                                // the next move starts from zero without updating the stored
                                // point.
                                int vSize = mOldResizePoint.Y - (Height - p.Y);    // Приращение размера



                                switch (mOrientation)
                                {
                                    case AnchorStyles.Top:
                                        if ((Height + vSize > MaxHeight) || (Height + vSize < MinHeight))   // Если выходим за рамки
                                            return;

                                        Height += vSize;    // Меняем размер
                                        break;
                                    case AnchorStyles.Left:
                                    case AnchorStyles.Right:
                                        vSize *= 2;
                                        if ((Height + vSize > MaxHeight) || (Height + vSize < MinHeight))   // Если выходим за рамки
                                            return;

                                        Height += vSize;    // Меняем размер
                                        Top -= vSize / 2;   // Смещаем по вертикали
                                        break;
                                }
                                return;
                            }
                        case DockStyle.Left: // Мы меняем левую сторону
                            {
                                int vSize = mOldResizePoint.X - p.X;    // Приращение размера
                                switch (mOrientation)
                                {
                                    case AnchorStyles.Top:
                                    case AnchorStyles.Bottom:

                                        // The same centring rule applies to width when docked top
                                        // or bottom. Example: dragging the left edge 4 px left
                                        // gives vSize 8, Width +8 and Left -4.
                                        vSize *= 2;

                                        // A step that would leave the MinWidth..MaxWidth range is
                                        // dropped rather than clamped. With the default MaxWidth
                                        // of 0, widening is always refused.
                                        if ((Width + vSize > MaxWidth) || (Width + vSize < MinWidth))   // Если выходим за рамки
                                            return;

                                        Width += vSize; // Меняем размер
                                        Left -= vSize / 2;  // Смещаем на половину размера
                                        break;

                                    case AnchorStyles.Right:

                                        if ((Width + vSize > MaxWidth) || (Width + vSize < MinWidth))   // Если выходим за рамки
                                            return;

                                        Width += vSize; // Меняем размер
                                        Left -= vSize;  // Смещаем на размер
                                        break;
                                }
                                
                            
                                break;
                            }

                        case DockStyle.Right: // Мы меняем правую сторону
                            {
                                // Mirrors the bottom-edge case. mOldResizePoint.X is the distance
                                // from the right edge at press time, so this is the growth since
                                // the last move.
                                int vSize = mOldResizePoint.X - (Width - p.X);    // Приращение размера
                            
                                switch (mOrientation)
                                {
                                    case AnchorStyles.Top:
                                    case AnchorStyles.Bottom:
                                        vSize *= 2;
                                        if ((Width + vSize > MaxWidth) || (Width + vSize < MinWidth))   // Если выходим за рамки
                                            return;

                                        Width += vSize; // Меняем размер
                                        Left -= vSize / 2;  // Смещаем на половину размера
                                        break;
                                    case AnchorStyles.Left:
                                        if ((Width + vSize > MaxWidth) || (Width + vSize < MinWidth))   // Если выходим за рамки
                                            return;

                                        Width += vSize; // Меняем размер

                                        break;
                                }
                                
                                break;
                            }
                    }

                    break;
            }
        }
        #endregion

        #region SetResizeCursor
        /// <summary>
        ///  Устанавливает курсор ресайза
        /// </summary>
        /// <param name="p">Позиция мышки</param>
        private void SetResizeCursor(Point p)
        {
            // The checks run in order: left, right, top, bottom. A point in a corner zone picks
            // the first allowed edge. The docked edge can never be picked. The zone is
            // ResizeBorder pixels wide inside the bar.
            if (p.X < ResizeBorder && mOrientation != AnchorStyles.Left) // Если мыша на границе
            {
                Cursor = Cursors.NoMoveHoriz;   // Отрисовчивам курсор

                mResizeDir = DockStyle.Left; // Записываем, куда будет тянуться мышка
            }
            else if (p.X > Width - ResizeBorder && mOrientation != AnchorStyles.Right) // Если мыша на границе
            {
                Cursor = Cursors.NoMoveHoriz;

                mResizeDir = DockStyle.Right; // Записываем направление движения мыши
            }
            else if (p.Y < ResizeBorder && mOrientation != AnchorStyles.Top) // Если мыша на границе
            {
                Cursor = Cursors.NoMoveVert;

                mResizeDir = DockStyle.Top; // Записываем направление движения мыши
            }
            else if (p.Y > Height - ResizeBorder && mOrientation != AnchorStyles.Bottom) // Если мыша на границе
            {
                Cursor = Cursors.NoMoveVert;

                mResizeDir = DockStyle.Bottom; // Записываем направление движения мыши
            }
            else
            {
                mResizeDir = DockStyle.None; // Не на границе, ресайза нет

                // Only a resize cursor set here is reset. Any other cursor assigned from outside
                // is left as it is.
                if (Cursor == Cursors.NoMoveHoriz || Cursor == Cursors.NoMoveVert)  // Если курсор неправильный
                    Cursor = Cursors.Default;   // Делаем правильным
            }
        }
        #endregion

        #region WBar_MouseUp
        /// <summary>
        /// Any mouse-up ends a drag and returns to Expanded. Listeners learn of the final size only
        /// at this point.
        /// </summary>
        private void WBar_MouseUp(object sender, MouseEventArgs e)
        {
            switch (mState) // Состояние бара
            {
                case EBarState.ResizeHeight: // Меняем высоту
                case EBarState.ResizeWidth: // Меняем ширину
                    mState = EBarState.Expanded; // Возвращаем состояние обратно

                    if (OnResized != null) // Если кто-то нас слушает
                        OnResized(this, e); // Оповещаем о том, что изменили размеры

                    break;
            }
        }
        #endregion

        #region WBar_MouseDown
        private void WBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a fully expanded bar can start a resize. The edge last recorded by
            // SetResizeCursor decides whether height or width is dragged.
            if (mState == EBarState.Expanded)
            {
                switch (mResizeDir)
                {
                    case DockStyle.Top:
                        mState = EBarState.ResizeHeight;
                        mOldResizePoint = e.Location;
                        break;
                    case DockStyle.Bottom:
                        mState = EBarState.ResizeHeight;
                        // For the bottom and right edges the distance to that edge is saved
                        // instead of the click point, because the edge moves as the size changes.
                        // The deltas computed in WBar_MouseMove depend on this form.
                        mOldResizePoint = new Point(e.X, Height - e.Y);
                        break;

                    case DockStyle.Left:
                        mState = EBarState.ResizeWidth;
                        mOldResizePoint = e.Location;
                        break;
                    case DockStyle.Right:
                        mState = EBarState.ResizeWidth;
                        mOldResizePoint = new Point(Width - e.X, e.Y);
                        break;
                }
            }
        }
        #endregion

        #region tmrStartCollapse_Tick
        private void tmrStartCollapse_Tick(object sender, EventArgs e)
        {
            // Stopped first so that the delay fires only once for each time the cursor leaves.
            tmrStartCollapse.Stop();    // Останавливаем таймер

            StartCollapse();    // Начинаем сворачиваться
        }
        #endregion

        #region tmrExpandCollapse_Tick
        /// <summary>
        /// Runs every 10 ms while an animation is in progress. mNeedCollapse picks the direction
        /// and Orientation picks the axis. Each tick moves the bar by CollapseStep and snaps to the
        /// end position on the last step so it never overshoots. Example (Top, Height 71,
        /// CollapsedVisibleSize 30, step 10): Top goes 0, -10, -20, -30, -40, then -50 would pass
        /// -41, so Top is set to -41 and the animation stops. That leaves 30 px in view.
        /// </summary>
        private void tmrExpandCollapse_Tick(object sender, EventArgs e)
        {
            switch (Orientation)
            {
                case AnchorStyles.Top: // Бар сверху
                    if (mNeedCollapse) // Если нужно свернуть
                    {
                        if ((Top - CollapseStep <= -Height + CollapsedVisibleSize)) // Если на следующем шаге сворачивания мы выйдем за окно
                        {
                            Top = -Height + CollapsedVisibleSize; // Ставим максимальное смещение

                            StopCollapse(); // Останавливаем сворачивание
                        }
                        else
                        {
                            Top -= CollapseStep; // Смещаем окно на нужный шаг
                        }
                    }
                    else // Если надо разворачиваться
                    {
                        if (Top + CollapseStep >= 0) // Если на следующем шаге сворачивания мы выйдем за окно
                        {
                            Top = 0; // Ставим максимальное смещение

                            StopExpand(); // Останавливаем сворачивание
                        }
                        else
                        {
                            Top += CollapseStep; // Смещаем окно на нужный шаг
                        }
                    }
                    break;

                case AnchorStyles.Bottom: // Бар снизу
                    if (mNeedCollapse) // Если нужно свернуть
                    {
                        // For Bottom and Right the end positions are measured from
                        // Parent.ClientRectangle, so this needs a parent. Collapsed means the
                        // bar's top sits CollapsedVisibleSize above the parent's bottom edge.
                        if ((Top + CollapseStep >= Parent.ClientRectangle.Bottom - CollapsedVisibleSize)) // Если на следующем шаге сворачивания мы выйдем за окно
                        {
                            Top = Parent.ClientRectangle.Bottom - CollapsedVisibleSize; // Ставим максимальное смещение

                            StopCollapse(); // Останавливаем сворачивание
                        }
                        else
                        {
                            Top += CollapseStep; // Смещаем окно на нужный шаг
                        }
                    }
                    else // Если надо разворачиваться
                    {
                        // Fully expanded for Bottom means the bar's bottom edge lines up with the
                        // parent's bottom edge. A later change in Height moves that target.
                        if (Top - CollapseStep <= Parent.ClientRectangle.Bottom - Height) // Если на следующем шаге сворачивания мы выйдем за окно
                        {
                            Top = Parent.ClientRectangle.Bottom - Height; // Ставим максимальное смещение

                            StopExpand(); // Останавливаем сворачивание
                        }
                        else
                        {
                            Top -= CollapseStep; // Смещаем окно на нужный шаг
                        }
                    }
                    break;

                case AnchorStyles.Left: // Бар слева
                    if (mNeedCollapse) // Если нужно свернуть
                    {
                        if ((Left - CollapseStep <= -Width + CollapsedVisibleSize)) // Если на следующем шаге сворачивания мы выйдем за окно
                        {
                            Left = -Width + CollapsedVisibleSize; // Ставим максимальное смещение

                            StopCollapse(); // Останавливаем сворачивание
                        }
                        else
                        {
                            Left -= CollapseStep; // Смещаем окно на нужный шаг
                        }
                    }
                    else // Если надо разворачиваться
                    {
                        if (Left + CollapseStep >= 0) // Если на следующем шаге сворачивания мы выйдем за окно
                        {
                            Left = 0; // Ставим максимальное смещение

                            StopExpand(); // Останавливаем сворачивание
                        }
                        else
                        {
                            Left += CollapseStep; // Смещаем окно на нужный шаг
                        }
                    }
                    break;

                case AnchorStyles.Right: // Бар справа
                    if (mNeedCollapse) // Если нужно свернуть
                    {
                        // Collapsed for Right leaves CollapsedVisibleSize pixels of the bar's left
                        // part inside the parent's right edge.
                        if ((Left + CollapseStep >= Parent.ClientRectangle.Right - CollapsedVisibleSize)) // Если на следующем шаге сворачивания мы выйдем за окно
                        {
                            Left = Parent.ClientRectangle.Right - CollapsedVisibleSize; // Ставим максимальное смещение

                            StopCollapse(); // Останавливаем сворачивание
                        }
                        else
                        {
                            Left += CollapseStep; // Смещаем окно на нужный шаг
                        }
                    }
                    else // Если надо разворачиваться
                    {
                        // Fully expanded for Right means the bar's right edge lines up with the
                        // parent's right edge.
                        if (Left - CollapseStep <= Parent.ClientRectangle.Right - Width) // Если на следующем шаге сворачивания мы выйдем за окно
                        {
                            Left = Parent.ClientRectangle.Right - Width; // Ставим максимальное смещение

                            StopExpand(); // Останавливаем сворачивание
                        }
                        else
                        {
                            Left -= CollapseStep; // Смещаем окно на нужный шаг
                        }
                    }
                    break;
            }
        }
        #endregion

        #region StopExpand
        /// <summary>
        ///  Остановить разворачивание
        /// </summary>
        private void StopExpand()
        {
            // Stopping the timer here is what lets StartCollapse and StartExpand run again, since
            // both return while it is enabled.
            tmrExpandCollapse.Stop();

            if (OnEndExpand != null) // Если объект, который создал класс, захотел сделать что-то когда полность развернулся
                OnEndExpand(this, EventArgs.Empty); // Пасываем в событие, что полность развернулись
        }
        #endregion

        #region StopCollapse
        /// <summary>
        ///  Остановка сворачивания
        /// </summary>
        private void StopCollapse()
        {
            tmrExpandCollapse.Stop(); // Останавливаем таймер

            if (OnEndCollapse != null) // Если объект, который создал класс, захотел сделать что-то когда полность закрылся
                OnEndCollapse(this, EventArgs.Empty); // Пасываем в событие, что полность скрылись
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

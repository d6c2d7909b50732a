/*
 * Spawns falling arithmetic formulas, moves them down the screen, and checks typed answers against
 * them. LoadRound reads the operator set and digit bounds from gamePass.Main.Record, StartRound
 * creates the on-screen queue and starts the spawn timer, and Update then drives OnGenTimer and
 * AutoMove each frame until GamePause or EndRound stops them. Entities are pooled in EntityList
 * and reused through their IsAlive flag, while EntityQueue holds the shown ones in spawn order for
 * HelpResponse. GenFormula builds each formula as a token array with numbers at even indices and
 * operators at odd ones, with at most one × or ÷. It draws each minuend and subtrahend within
 * bounds that keep the running value from going negative.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Game16Page
{
    [XLua.Hotfix]
    public class Game16Gen : MonoBehaviour
    {
        // 游戏中心
        public Game16Pass gamePass;
        // 克隆元素
        public GameObject EntityClone;
        // 算式实体列表
        List<Game16Entity> EntityList;
        // 处理过的操作符列表
        List<OPERATORTYPE> OperatorList;
        // 与屏幕内的算式实体
        List<Game16Entity> EntityQueue;
        // 最小位数
        private int minDigit;
        // 最大位数
        private int maxDigit;
        // 是否生成
        bool IsGen;
        // 是否移动
        bool IsMove;
        // 生成时间间隔
        float GenTime;
        // 本地生成时间
        float localGenTime;
        /// <summary>
        /// Runs once per frame; both steps are gated by flags that StartRound sets and GamePause
        /// clears, so nothing spawns or moves before a round starts.
        /// </summary>
        private void Update()
        {
            if (IsGen)
            {
                OnGenTimer();
            }
            if (IsMove)
            {
                AutoMove();
            }
        }
        // 自动移动算式公式
        private void AutoMove()
        {
            //保存公式下移速度
            float deltaY = Time.deltaTime * gamePass.Main.Record.CurMoveSpeed;
            // The step passed to Move is CurMoveSpeed times the frame time, so the distance per
            // second does not depend on frame rate; e.g. speed 200 at 0.02 s per frame gives 4
            // units.
            for (int i = 0; i < EntityList.Count; i++)
            {
                // Only entities whose IsAlive is true are on screen and moving; the others wait in
                // the pool for SearchEntity.
                if (EntityList[i].IsAlive)
                {
                    EntityList[i].Move(deltaY);
                }
            }
        }
        // 生成计时器
        private void OnGenTimer()
        {
            // 计时器加时
            localGenTime += Time.deltaTime;
            // 达到目标生成时间就生成算式实体
            if (localGenTime >= GenTime)
            {
                // ReflushGenTime sets localGenTime back to zero, so any time past GenTime is
                // dropped rather than carried into the next interval.
                GenEntity(ENTITYTYPE.NORMAL);
                ReflushGenTime();
            }
        }
        // 游戏暂停
        public void GamePause()
        {
            // Only the two flags are cleared; entities stay where they are and localGenTime keeps
            // its value.
            IsGen = false;
            IsMove = false;
        }
        // 开始时自动缩放屏幕宽度
        private void Awake()
        {
            // Only the width changes, to the screen's pixel width; the height from sizeDelta is
            // kept.
            Vector2 size = GetComponent<RectTransform>().sizeDelta;
            GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width, size.y);
        }
        // 初始化
        public void Init(Game16Pass game16Pass)
        {
            // Init must run before LoadRound and the rest, since they read gamePass.Main.Record;
            // on the first call ClearEntity creates the pool.
            gamePass = game16Pass;
            // 清空实体列表
            ClearEntity();
        }
        // 加载关卡
        public void LoadRound()
        {
            // 解码操作符
            DeCodeOperator();
            // 最小位数
            minDigit = gamePass.Main.Record.MinDigitsNum;
            // 最大位数
            maxDigit = gamePass.Main.Record.MaxDigitsNum;
        }
        // 游戏开始
        public void StartRound()
        {
            // EntityQueue is created only here, so GenEntity, RecoveryEntity and HelpResponse need
            // StartRound to have run first; each start begins with an empty queue.
            EntityQueue = new List<Game16Entity>();
            ReflushGenTime();
            IsGen = true;
            IsMove = true;
        }
        // 游戏结束
        public void EndRound()
        {
            // After spawning and movement stop, the game object of every pooled entity is
            // destroyed and EntityQueue is emptied.
            GamePause();
            if (EntityList != null)
            {
                for (int i = 0; i < EntityList.Count; i++)
                {
                    Destroy(EntityList[i].gameObject);
                }
            }
            if (EntityQueue != null)
            {
                EntityQueue.Clear();
            }
        }
        // 回收实体
        public void RecoveryEntity(Game16Entity entity)
        {
            // List.Remove ignores an entity that is not in the queue, such as one already taken
            // out by CheckResult or HelpResponse, and Die still runs.
            EntityQueue.Remove(entity);
            entity.Die();
        }
        /// <summary>
        /// 产生算式
        /// </summary>
        /// <param name="_type">实体类型</param>
        public void GenEntity(ENTITYTYPE _type)
        {
            // 生成算式
            FormulaModel _formulaModel = GenFormula();
            // 搜索可用算式实体对象
            Game16Entity entity = SearchEntity();
            // 设置实体对象属性
            entity.SetProperty(_type, _formulaModel);
            // 设置位子
            float entityWidth = entity.GetComponent<RectTransform>().sizeDelta.x;
            // The usable span is canvas width times scale minus entity width; e.g. 1080 × 1 − 300
            // = 780, which exceeds 300, so x is drawn from −390 to 390. A 600-wide entity gives a
            // span of 480, not above 600, so it is placed at x = 0.
            var _widthChang = PageManager.canvasWidth * PageManager.canvasWidthScale - entityWidth;
            float presetsX = 0;
            if (_widthChang > entityWidth)
            {
                presetsX = Random.Range(_widthChang * -0.5f, _widthChang * 0.5f);
            }
            entity.transform.localPosition = new Vector3(presetsX, 0, 0);
            // 变为可用
            entity.Active();
            // As the last sibling it draws above earlier formulas; appending to EntityQueue keeps
            // the queue in spawn order.
            entity.transform.SetAsLastSibling();
            EntityQueue.Add(entity);
        }
        // 点击帮助按钮
        public void HelpResponse()
        {
            // Index 0 is the oldest formula still queued, so the queue must hold at least one
            // entity. It is credited through RightAction in the same way as a correct typed
            // answer.
            EntityQueue[0].Boom();
            EntityQueue.Remove(EntityQueue[0]);
            gamePass.Main.RightAction(1, -1, -1);
        }
        // 发送求得结果
        public void CheckResult(int _answer)
        {
            // Every alive entity whose Answer matches is credited and removed, so two formulas
            // with the same answer both score from one input.
            for (int i = 0; i < EntityList.Count; i++)
            {
                if (EntityList[i].IsAlive && _answer == EntityList[i].Answer)
                {
                    gamePass.Main.RightAction(1, -1, -1);
                    EntityList[i].Boom();
                    EntityQueue.Remove(EntityList[i]);
                    // 特殊算式点击后清场
                    if (EntityList[i].eEntityType == ENTITYTYPE.SPECIAL)
                    {
                        // ClearScreen calls Boom on the remaining alive entities without removing
                        // them from EntityQueue or calling RightAction.
                        ClearScreen();
                    }
                }
            }
        }
        // 销毁场上的算式
        private void ClearScreen()
        {
            for (int i = 0; i < EntityList.Count; i++)
            {
                if (EntityList[i].IsAlive)
                {
                    EntityList[i].Boom();
                }
            }
        }
        /// <summary>
        /// 搜索算式实体
        /// </summary>
        /// <returns></returns>
        private Game16Entity SearchEntity()
        {
            Game16Entity entity = null;
            // Returns the last pooled entity whose IsAlive is false; a new one is created only when
            // none is free.
            for (int i = 0; i < EntityList.Count; i++)
            {
                // The loop does not stop at the first match, so the free entity with the highest
                // index is the one reused.
                if (!EntityList[i].IsAlive)
                {
                    entity = EntityList[i];
                }
            }
            // 搜索不到则实例化克隆
            if (entity == null)
            {
                GameObject obj = Instantiate(EntityClone);
                // Passing false keeps the clone's local layout values instead of preserving its
                // world position under this parent.
                obj.transform.SetParent(this.transform, false);
                entity = obj.GetComponent<Game16Entity>();
                EntityList.Add(entity);
            }

            return entity;
        }
        /// <summary>
        /// 清空实体列表
        /// </summary>
        private void ClearEntity()
        {
            // On the first call the pool is created; on later calls each pooled object is
            // destroyed. The list is emptied in both cases.
            if (EntityList != null)
            {
                for (int i = 0; i < EntityList.Count; i++)
                {
                    Destroy(EntityList[i].gameObject);
                }
            }
            else
            {
                EntityList = new List<Game16Entity>();
            }
            EntityList.Clear();
        }
        /// <summary>
        /// 解码
        /// </summary>
        private void DeCodeOperator()
        {
            OperatorList = new List<OPERATORTYPE>();
            // Record.Operator is a comma-separated list of integer operator codes, and parts that
            // fail int.TryParse are skipped, so "1,x,2" yields two entries. GenFormula draws from
            // this list and needs at least one entry.
            string[] _str = gamePass.Main.Record.Operator.Split(',');
            for (int i = 0; i < _str.Length; i++)
            {
                if (int.TryParse(_str[i], out int _int))
                {
                    OperatorList.Add((OPERATORTYPE)_int);
                }
            }
        }

        public void ReflushGenTime()
        {
            // The float overload of Random.Range includes both ends. The interval is then
            // shortened by CurLerpTime × LerpGenTime; e.g. a draw of 3 with 0.5 × 2 gives GenTime
            // 2. A GenTime at or below zero makes OnGenTimer spawn on every frame.
            GenTime = Random.Range(gamePass.Main.Record.CurGenMinTime, gamePass.Main.Record.CurGenMaxTime);
            GenTime -= gamePass.Main.Record.CurLerpTime * gamePass.Main.Record.LerpGenTime;
            localGenTime = 0;
        }

        /// <summary>
        /// 生成公式
        /// </summary>
        /// <returns>算式</returns>
        private FormulaModel GenFormula()
        {
            // 最终结果
            int _result = 0;
            // 生成操作符
            int _operaterNum = Random.Range(gamePass.Main.Record.OperatorMinNum, gamePass.Main.Record.OperatorMaxNum);
            // The int overload of Random.Range excludes its upper bound, so OperatorMaxNum itself
            // is never drawn. A draw of zero is raised to one, so every formula has an operator.
            if (_operaterNum == 0)
            {
                _operaterNum = 1;
            }
            // 临时对比类型
            OPERATORTYPE _type;
            // 类型列表
            OPERATORTYPE[] _array = new OPERATORTYPE[_operaterNum];
            // 算式数组
            string[] _inputstr = new string[_operaterNum * 2 + 1];
            // 除号判定
            bool haveDivide = false;
            // 乘号判定
            bool haveMultiply = false;
            // A × or ÷ is accepted only while neither is present; otherwise i-- repeats the slot
            // with a fresh draw, so a formula holds at most one of them. When more than one
            // operator is needed, OperatorList must hold some other operator, or the loop does not
            // end.
            for (int i = 0; i < _operaterNum; i++)
            {
                // 算式符号类型产生
                int _temp = Random.Range(0, OperatorList.Count);
                if (OperatorList[_temp] == OPERATORTYPE.DIVIDE)
                {
                    //如果没有除号就添加
                    if (!haveDivide && !haveMultiply)
                    {
                        haveDivide = true;
                        _array[i] = OPERATORTYPE.DIVIDE;
                        _inputstr[i * 2 + 1] = ConvertOparetor(OPERATORTYPE.DIVIDE);
                    }
                    else
                    {
                        // 否则重复循环
                        i--;
                    }
                }
                else if (OperatorList[_temp] == OPERATORTYPE.MULTIPLY)
                {
                    //如果没有除号就添加
                    if (!haveDivide && !haveMultiply)
                    {
                        haveMultiply = true;
                        _array[i] = OPERATORTYPE.MULTIPLY;
                        _inputstr[i * 2 + 1] = ConvertOparetor(OPERATORTYPE.MULTIPLY);
                    }
                    else
                    {
                        // 否则重复循环
                        i--;
                    }
                }
                else
                {
                    _array[i] = OperatorList[_temp];
                    _inputstr[i * 2 + 1] = ConvertOparetor(OperatorList[_temp]);
                }
            }
            // 固定答案
            int _resultnum = 0;
            // 如果有除号
            _type = OPERATORTYPE.DIVIDE;
            // SearchOperator gives the first slot index in _array; operator slot i sits at
            // _inputstr[2i+1], with its operands at 2i and 2i+2.
            int d = SearchOperator(_type, _array);
            if (d != -1)
            {
                int _rignum = d * 2 + 1;
                // GenSubtract supplies an exact division as dividend, divisor and quotient, so the
                // ÷ term is the whole number z with no remainder.
                Vector3Int _tempold = GenSubtract();
                _inputstr[_rignum - 1] = _tempold.x.ToString();
                _inputstr[_rignum + 1] = _tempold.y.ToString();
                _result = _tempold.z;
                _resultnum = _tempold.z;
                // 左边
                for (int j = _rignum - 2; j >= 0; j-=2)
                {
                    // Walking leftward one operator at a time, _resultnum holds the term just
                    // right of operator j, and _result holds the value of everything from that
                    // term onward. Putting "a −" in front flips that term's sign, giving a −
                    // 2·_resultnum + _result; e.g. quotient 7 and a = 20 give 20 − 14 + 7 = 13.
                    int _number = 0;
                    if (_inputstr[j] == ConvertOparetor(OPERATORTYPE.SUBTRACT))
                    {
                        if (string.IsNullOrEmpty(_inputstr[j - 1]))
                        {
                            // A minuend drawn at least as large as the term it subtracts, and as
                            // large as the terms after it take away, keeps the value from going negative.
                            int min = Mathf.Max(_resultnum, 2 * _resultnum - _result);
                            // Random.Range excludes its upper bound, so Mathf.Max(min + 1, …)
                            // keeps the range non-empty and returns min itself once min reaches
                            // the maxDigit ceiling; e.g. maxDigit 2 and min 7 draw from 7 to 98.
                            _number = Random.Range(min, Mathf.Max(min + 1, (int)Mathf.Pow(10, maxDigit) - 1));
                            _inputstr[j - 1] = _number.ToString();
                        }
                        else
                        {
                            _number = int.Parse(_inputstr[j - 1]);
                        }
                        _result = _number - 2 * _resultnum + _result;
                        _resultnum = _number;
                    }
                    else if (_inputstr[j] == ConvertOparetor(OPERATORTYPE.ADD))
                    {
                        if (string.IsNullOrEmpty(_inputstr[j - 1]))
                        {
                            _number = GenDigitNum(Random.Range(minDigit, maxDigit));
                            _inputstr[j - 1] = _number.ToString();
                        }
                        else
                        {
                            _number = int.Parse(_inputstr[j - 1]);
                        }
                        // With "a +" the term keeps its sign, so a is simply added and becomes the
                        // new leftmost term.
                        _resultnum = _number;
                        _result = _number + _result;
                    }
                }
                // The left part and the ÷ term now collapse into one running value, so from here
                // _resultnum and _result move together.
                _resultnum = _result;
                // 右边
                for (int j = _rignum + 2; j < _inputstr.Length; j += 2)
                {
                    int _number = 0;
                    if (_inputstr[j] == ConvertOparetor(OPERATORTYPE.SUBTRACT))
                    {
                        if (string.IsNullOrEmpty(_inputstr[j + 1]))
                        {
                            // A subtrahend drawn no larger than the running value keeps the total
                            // non-negative.
                            _number = Random.Range(Mathf.Min((int)Mathf.Pow(10, minDigit - 1), _resultnum), _resultnum);
                            // e.g. a running value of 13 with minDigit 1 draws from 1 to 12; a
                            // running value of 0 gives Range(0, 0), which returns 0.
                            _inputstr[j + 1] = _number.ToString();
                        }
                        else
                        {
                            _number = int.Parse(_inputstr[j + 1]);
                        }
                        _resultnum -= _number;
                        _result -= _number;
                    }
                    else if (_inputstr[j] == ConvertOparetor(OPERATORTYPE.ADD))
                    {
                        if (string.IsNullOrEmpty(_inputstr[j + 1]))
                        {
                            _number = GenDigitNum(Random.Range(minDigit, maxDigit));
                            _inputstr[j + 1] = _number.ToString();
                        }
                        else
                        {
                            _number = int.Parse(_inputstr[j + 1]);
                        }
                        _resultnum += _number;
                        _result += _number;
                    }
                }

                // Answer is the left-to-right value of the tokens. This equals the value with ×
                // and ÷ done first, because the only ÷ term was folded in as a single value.
                return new FormulaModel(_inputstr, _result);
            }
            // 如果没有除号
            else
            {
                // 如果有乘号
                _type = OPERATORTYPE.MULTIPLY;
                int m = SearchOperator(_type, _array);
                if (m != -1)
                {
                    // Same walk as the ÷ branch, built around the product from GenMultiply; only
                    // the bound on left-side minuends differs.
                    int _rignum = m * 2 + 1;
                    Vector3Int _tempold = GenMultiply();
                    _inputstr[_rignum - 1] = _tempold.x.ToString();
                    _inputstr[_rignum + 1] = _tempold.y.ToString();
                    _result = _tempold.z;
                    _resultnum = _result;
                    // 左边
                    for (int j = _rignum - 2; j >= 0; j-=2)
                    {
                        int _number = 0;
                        if (_inputstr[j] == ConvertOparetor(OPERATORTYPE.SUBTRACT))
                        {
                            if (string.IsNullOrEmpty(_inputstr[j - 1]))
                            {
                                // The minuend is at least the term it subtracts and what the terms
                                // after it take away. When that already exceeds the largest
                                // maxDigit number, it is drawn from there up to ten times as much.
                                int max = (int)Mathf.Pow(10, maxDigit) - 1;
                                int min = Mathf.Max(_resultnum, 2 * _resultnum - _result);
                                if (min > max)
                                {
                                    // e.g. a product of 1200 with maxDigit 2 gives max 99 and min
                                    // 1200, so the minuend is drawn from 1200 to 11999.
                                    _number = Random.Range(min, min * 10);
                                }
                                else
                                {
                                    // Here min is at most max; when they are equal, Random.Range
                                    // returns min.
                                    _number = Random.Range(min, (int)Mathf.Pow(10, maxDigit) - 1);
                                }
                                _inputstr[j - 1] = _number.ToString();
                            }
                            else
                            {
                                _number = int.Parse(_inputstr[j - 1]);
                            }
                            _result = _number - 2 * _resultnum + _result;
                            _resultnum = _number;
                        }
                        else if (_inputstr[j] == ConvertOparetor(OPERATORTYPE.ADD))
                        {
                            if (string.IsNullOrEmpty(_inputstr[j - 1]))
                            {
                                _number = GenDigitNum(Random.Range(minDigit, maxDigit));
                                _inputstr[j - 1] = _number.ToString();
                            }
                            else
                            {
                                _number = int.Parse(_inputstr[j - 1]);
                            }
                            _resultnum = _number;
                            _result = _number + _result;
                        }
                    }
                    _resultnum = _result;
                    // 右边
                    for (int j = _rignum + 2; j < _inputstr.Length; j += 2)
                    {
                        int _number = 0;
                        if (_inputstr[j] == ConvertOparetor(OPERATORTYPE.SUBTRACT))
                        {
                            if (string.IsNullOrEmpty(_inputstr[j + 1]))
                            {
                                _number = Random.Range(Mathf.Min((int)Mathf.Pow(10, minDigit - 1), _resultnum), _resultnum);
                                _inputstr[j + 1] = _number.ToString();
                            }
                            else
                            {
                                _number = int.Parse(_inputstr[j + 1]);
                            }
                            _resultnum -= _number;
                            _result -= _number;
                        }
                        else if (_inputstr[j] == ConvertOparetor(OPERATORTYPE.ADD))
                        {
                            if (string.IsNullOrEmpty(_inputstr[j + 1]))
                            {
                                _number = GenDigitNum(Random.Range(minDigit, maxDigit));
                                _inputstr[j + 1] = _number.ToString();
                            }
                            else
                            {
                                _number = int.Parse(_inputstr[j + 1]);
                            }
                            _resultnum += _number;
                            _result += _number;
                        }
                    }

                    return new FormulaModel(_inputstr, _result);
                }
                // 如果没有乘号就纯加减
                else
                {
                    // With neither × nor ÷, the first number starts the running value and each
                    // operator is applied left to right.
                    _result = GenDigitNum(Random.Range(minDigit, maxDigit));
                    _resultnum = _result;
                    _inputstr[0] = _result.ToString();
                    for (int j = 1; j < _inputstr.Length; j += 2)
                    {
                        int _number = 0;
                        if (_inputstr[j] == ConvertOparetor(OPERATORTYPE.SUBTRACT))
                        {
                            if (string.IsNullOrEmpty(_inputstr[j + 1]))
                            {
                                // A running value of 0 or 1 subtracts 0, so the value never goes
                                // negative; above that, e.g. 45 with minDigit 2 draws from 10 to
                                // 44.
                                if (_resultnum <= 1)
                                {
                                    _number = 0;
                                }
                                else
                                {
                                    _number = Random.Range(Mathf.Min((int)Mathf.Pow(10, minDigit - 1), _resultnum), _resultnum);
                                }
                                _inputstr[j + 1] = _number.ToString();
                            }
                            else
                            {
                                _number = int.Parse(_inputstr[j + 1]);
                            }
                            _resultnum -= _number;
                            _result -= _number;
                        }
                        else if (_inputstr[j] == ConvertOparetor(OPERATORTYPE.ADD))
                        {
                            if (string.IsNullOrEmpty(_inputstr[j + 1]))
                            {
                                _number = GenDigitNum(Random.Range(minDigit, maxDigit));
                                _inputstr[j + 1] = _number.ToString();
                            }
                            else
                            {
                                _number = int.Parse(_inputstr[j + 1]);
                            }
                            _resultnum += _number;
                            _result += _number;
                        }
                    }

                    return new FormulaModel(_inputstr, _result);
                }
            }
        }
        /// <summary>
        /// 产生乘法
        /// </summary>
        /// <returns></returns>
        private Vector3Int GenMultiply()
        {
            // The digit count comes from the int Random.Range, so it lies from minDigit to
            // maxDigit − 1, or is minDigit when both are equal; e.g. 3 and 7 give (3, 7, 21).
            int _left = GenDigitNum(Random.Range(minDigit, maxDigit));
            int _right = GenDigitNum(Random.Range(minDigit, maxDigit));
            return new Vector3Int(_left, _right, _left * _right);
        }
        /// <summary>
        /// 产生减法
        /// </summary>
        /// <returns></returns>
        private Vector3Int GenSubtract()
        {
            int _left = GenDigitNum(Random.Range(minDigit, maxDigit));
            // The division is built backwards. _right is drawn from _left up to just below the
            // largest maxDigit number, _num = _right / _left truncates and is at least 1, and _sum
            // = _left × _num never exceeds _right. E.g. _left 7 and _right 52 give _num 7 and _sum
            // 49, so the formula reads 49 ÷ 7 = 7.
            int _right = Random.Range(_left, (int)Mathf.Pow(10, maxDigit) - 1);
            int _num = _right / _left; // 转int进行取整
            int _sum = _left * _num;
            return new Vector3Int(_sum, _left, _num);
        }
        /// <summary>
        /// 搜索对应操作符
        /// </summary>
        /// <param name="_type"></param>
        /// <param name="_array"></param>
        /// <returns></returns>
        private int SearchOperator(OPERATORTYPE _type, OPERATORTYPE[] _array)
        {
            // Returns the first matching index, or −1 when the type is absent.
            for (int i = 0; i < _array.Length; i++)
            {
                if (_array[i] == _type)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// 转换运算符
        /// </summary>
        /// <param name="operatortype"></param>
        /// <returns></returns>
        private string ConvertOparetor(OPERATORTYPE operatortype)
        {
            // The 标记无效 type and any value other than the four operators give string.Empty.
            switch (operatortype)
            {
                case OPERATORTYPE.标记无效:
                    break;
                case OPERATORTYPE.ADD:
                    return "+";
                case OPERATORTYPE.SUBTRACT:
                    return "-";
                case OPERATORTYPE.MULTIPLY:
                    return "×";
                case OPERATORTYPE.DIVIDE:
                    return "÷";
                default:
                    break;
            }
            return string.Empty;
        }
        /// <summary>
        /// 产生指定位数的数字
        /// </summary>
        /// <param name="digitsNum">指定位数</param>
        /// <returns></returns>
        private int GenDigitNum(int digitsNum)
        {
            // Random.Range excludes max, so the result lies from 10^(d−1) to 10^d − 2; e.g. 2
            // digits give 10 to 98 and 1 digit gives 1 to 8. A count of 0 makes Pow give 0.1,
            // which casts to 0, so Range(0, 0) returns 0.
            int min = (int)Mathf.Pow(10, digitsNum - 1);
            int max = (int)Mathf.Pow(10, digitsNum) - 1;
            return Random.Range(min, max);
        }
    }
    // 生成式子实体
    public class FormulaModel
    {
        /// <summary>
        /// Pairs the token array from GenFormula, with numbers at even indices and operators at odd
        /// ones, with the integer value GenFormula computed for it; the array is kept by reference.
        /// </summary>
        public string[] Formula;
        public int Answer;
        public FormulaModel(string[] formulaBase, int v)
        {
            this.Formula = formulaBase;
            this.Answer = v;
        }
    }
}

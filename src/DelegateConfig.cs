/// <summary>
/// Declares void callback delegates: Callback takes zero to four typed arguments, and the
/// object-array forms pass loosely typed values.
/// </summary>
public delegate void Callback(); 
public delegate void Callback<T>(T arg1); 
public delegate void Callback<T, U>(T arg1, U arg2); 
public delegate void Callback<T, U, V>(T arg1, U arg2, V arg3);
public delegate void Callback<T, U, V, W>(T arg1, U arg2, V arg3, W arg4);


/// <summary>
/// Receives both the previous and the new value.
/// </summary>
public delegate void NotifyPropertyChanged<T>(T oldValue,T newValue);


public delegate void CallbackArg(object[] args);
public delegate void CallbackWithArg(params object[] args);
public delegate void CallBackWithInt(int index);
public delegate void CallBackFunctionWithObject(object param);
public delegate void CallBackFunctionOfTipsSecretary();
public delegate void BeControlEffectFunc(params object[] arg1);
public delegate void EndTimeCallBack();

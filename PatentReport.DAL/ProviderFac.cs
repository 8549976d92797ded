/*
 * Creates ADO.NET connections, commands, parameters and data adapters for either SQL Server or OLE
 * DB, chosen by ProviderType. _initClass fills four two-slot type arrays whose index matches the
 * enum's numeric value, and each Create method instantiates the type at that index with Activator.
 * CreateDataAdapter builds its select command through CreateCommand, so both objects come from the
 * same provider.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;






public enum ProviderType 
{
	/// <summary>
	/// SqlClient is 0 and OLEDB is 1; these values index every type array, so the order must match
	/// _initClass.
	/// </summary>
	SqlClient, OLEDB
}

public class ProviderFactory
{
	//In a heirarchial order, the object we want to support 
	//the methods named here

	private System.Type[] _conType;
	private System.Type[] _comType;
	private System.Type[] _parmType;
	private System.Type[] _daType;
	private ProviderType _pType=ProviderType.SqlClient;
	/// <summary>
	/// Set only by the Provider setter; the constructor taking a provider leaves it false, so one
	/// later assignment is still allowed.
	/// </summary>
	private bool _pTypeSet=false;

	public ProviderFactory(ProviderType provider)
	{
		_pType=provider;
		_initClass();
	}
	
	
	public ProviderFactory()
	{
		_initClass();
	}

private void _initClass()
{
	_conType= new Type[2];
	_comType= new Type[2];
	_parmType=new Type[2];
	_daType= new Type[2];
	
	_conType[0]=typeof(SqlConnection);
	_conType[1]=typeof(OleDbConnection);
	
	_comType[0]=typeof(SqlCommand);
	_comType[1]=typeof(OleDbCommand);

	_parmType[0]=typeof(SqlParameter);
	_parmType[1]=typeof(OleDbParameter);

	_daType[0]=typeof(SqlDataAdapter);
	_daType[1]=typeof(OleDbDataAdapter);
}


	
	public ProviderType Provider 
	{
		get{return _pType;}
		set{
			// A second assignment throws, for example setting OLEDB and then SqlClient.
			if (_pTypeSet)
				throw new ReadOnlyException("Provider already set to " + _pType.ToString());
			
			_pType=value;
			_pTypeSet=true;
		}
	}


	public IDataAdapter CreateDataAdapter(string commandText, IDbConnection connection)
	{
		IDataAdapter da=(IDataAdapter) Activator.CreateInstance(_daType[(int)_pType]);
		// This can be applied to only ADO.NET Managed provider objects

		IDbDataAdapter ida =(IDbDataAdapter )da;
		// The cast is needed because IDataAdapter has no SelectCommand, while both adapter types
		// implement IDbDataAdapter.
		ida.SelectCommand=CreateCommand(commandText, connection);

		return da;
	}

	public IDataParameter CreateParameter(string paramName, DbType paramType)
	{
		IDataParameter param= (IDataParameter) Activator.CreateInstance(_parmType[(int)_pType]);
		param.ParameterName=paramName;
		param.DbType=paramType;
		return param;
	}

	public IDataParameter CreateParameter(string paramName, DbType paramType, object value)
	{
		IDataParameter param= (IDataParameter) Activator.CreateInstance(_parmType[(int)_pType]);
		param.ParameterName=paramName;
		param.DbType=paramType;
		param.Value=value;
		return param;
	}

	public IDbConnection CreateConnection(string connect)
	{
		IDbConnection con=(IDbConnection) Activator.CreateInstance(_conType[(int)_pType]);
		con.ConnectionString=connect;
		return con;
	}

	public IDbCommand CreateCommand(string cmdText,IDbConnection connection)
	{
		IDbCommand com=(IDbCommand) Activator.CreateInstance(_comType[(int)_pType]);
		com.CommandText=cmdText;
		com.Connection=connection;
		return com;
	}
	

	public IDbCommand CreateCommand()
	{
		// Returns a command with no text or connection; the caller must set both before executing
		// it.
		IDbCommand com=(IDbCommand) Activator.CreateInstance(_comType[(int)_pType]);
		
		return com;
	}

}

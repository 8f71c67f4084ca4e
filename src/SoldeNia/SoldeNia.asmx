<%@ WebService Language="C#" CodeBehind="SoldeNia.asmx.cs" Class="SoldeNia.SoldeNiaService" %>

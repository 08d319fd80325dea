<%@ WebHandler Language="C#" CodeBehind="Handler1.ashx.cs" Class="ZENNORIA.Handler1" %>

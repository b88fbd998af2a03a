<%@ WebService Language="C#" Class="FenviLix" %>
